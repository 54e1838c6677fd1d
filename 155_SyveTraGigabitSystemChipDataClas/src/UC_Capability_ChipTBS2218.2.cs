/*
 * Provides the editing panel for a chip's display timing: DCLK frequency, phase and duty cycle,
 * gray depth, subfield multiplier, the GCLK P value, plus an embedded decode panel. Setting
 * ScanBdProperty or SenderProperty fills the controls from the scan board property and from its
 * ChipPropey, which is cast to ChipTBS2218RGBVExtendProperty throughout. The change handlers write
 * the user's choices straight back into those same objects. Almost every change ends in
 * UpdateCapability, which picks the GCLK P/N/M row and R0, recomputes the chip capability, raises
 * CapValueChanged and refreshes the read-only refresh-rate and GCLK boxes. _bInitControl is raised
 * while the DCLK, phase and duty-cycle controls are being filled, so their Save methods do not
 * write back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;


namespace SyveTra.GigabitSystem.ChipDataClass
{
    public partial class UC_Capability_ChipTBS2218 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Pairs each DCLK combo text, parsed back to float, with the divider that gets written to
        /// DclkUnitCycle. The list is static, so every instance of this control clears and refills
        /// the same list in InitDClockControl.
        /// </summary>
        private static readonly List<ShiftClockMapTable> stc_ShiftClockUnitCycle = 
            new List<ShiftClockMapTable>();
        private static readonly List<ShiftClockMapTable> stc_GCLKlockUnitCycle = 
            new List<ShiftClockMapTable>();
        private static readonly List<EliminationModeMapTable> stc_EliminationModeMap = 
            new List<EliminationModeMapTable>();

        private ScanBoardProperty _scanBdProperty; //扫描板属性
        private ChipTBS2218Info _chipInfo;
        /// <summary>
        /// True while UpdateDClock, UpdatePhase and UpdateOccupy set control text, so the change
        /// events they trigger skip SaveShiftClock, SavePhase and SaveOccupy. The subfield, gray
        /// depth and P handlers do not check it.
        /// </summary>
        private bool _bInitControl;               //屏蔽控件事件标志
        private bool _flag = false;
        /// <summary>
        /// Holds the first value of the matched GCLK table row. UpdateCapability multiplies the
        /// selected DCLK by it for the GCLK box. It keeps its last value (0 at start) when no row
        /// matches.
        /// </summary>
        private float R0;                         //TBS2218时钟相关

        private SenderProperty _senderProperty;
        /// <summary>
        /// Read only by UpdateDClock, when the board's divider has no entry in the DCLK list.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// GCLK 16-15M 
        /// </summary>
        private readonly List<Tuple<float, byte, byte, byte>> GclkFreqOne = new List<Tuple<float, byte, byte, byte>>
        {
            new Tuple<float, byte, byte, byte>(21.33f, 3, 1, 64),
            new Tuple<float, byte, byte, byte>(16.00f, 4, 1, 64),
            new Tuple<float, byte, byte, byte>(12.80f, 5, 1, 64),
            new Tuple<float, byte, byte, byte>(10.67f, 6, 1, 64),
            new Tuple<float, byte, byte, byte>(9.14f, 7, 1, 64),
            new Tuple<float, byte, byte, byte>(8.00f, 8, 1, 64),
            new Tuple<float, byte, byte, byte>(7.11f, 9, 1, 64),
            new Tuple<float, byte, byte, byte>(6.40f, 10, 1, 64),
            new Tuple<float, byte, byte, byte>(5.82f, 11, 1, 64),
            new Tuple<float, byte, byte, byte>(5.33f, 12, 1, 64),
            new Tuple<float, byte, byte, byte>(4.92f, 13, 1, 64),
            new Tuple<float, byte, byte, byte>(4.57f, 14, 1, 64),
            new Tuple<float, byte, byte, byte>(4.27f, 15, 1, 64),
            new Tuple<float, byte, byte, byte>(4.00f, 16, 1, 64),
        };

        /// <summary>
        /// Holds the first column of GclkFreqOne in the same descending order. In each row of that
        /// table the first value is the last value divided by the second, e.g. 64 / 3 = 21.33.
        /// </summary>
        private readonly float[] GclkOne = new float[] { 21.33f, 16.00f, 12.80f, 10.67f, 9.14f, 8.00f, 7.11f, 6.40f, 5.82f, 5.33f, 4.92f, 4.57f, 4.27f, 4f };

        /// <summary>
        /// GCLK 15-10M
        /// </summary>
        private readonly List<Tuple<float, byte, byte, byte>> GclkFreqTwo = new List<Tuple<float, byte, byte, byte>>
        {
            new Tuple<float, byte, byte, byte>(16.00f, 3, 1, 48),
            new Tuple<float, byte, byte, byte>(12.00f, 4, 1, 48),
            new Tuple<float, byte, byte, byte>(9.60f, 5, 1, 48),
            new Tuple<float, byte, byte, byte>(8.00f, 6, 1, 48),
            new Tuple<float, byte, byte, byte>(6.86f, 7, 1, 48),
            new Tuple<float, byte, byte, byte>(6.00f, 8, 1, 48),
            new Tuple<float, byte, byte, byte>(5.33f, 9, 1, 48),
            new Tuple<float, byte, byte, byte>(4.80f, 10, 1, 48),
            new Tuple<float, byte, byte, byte>(4.36f, 11, 1, 48),
            new Tuple<float, byte, byte, byte>(4.00f, 12, 1, 48),
            new Tuple<float, byte, byte, byte>(3.69f, 13, 1, 48),
            new Tuple<float, byte, byte, byte>(3.43f, 14, 1, 48),
            new Tuple<float, byte, byte, byte>(3.20f, 15, 1, 48),
            new Tuple<float, byte, byte, byte>(3.00f, 16, 1, 48),
        };

        /// <summary>
        /// Same relation for GclkFreqTwo, with 48 in place of 64, e.g. 48 / 5 = 9.60.
        /// </summary>
        private readonly float[] GclkTwo = new float[] { 16.00f, 12.00f, 9.60f, 8.00f, 6.86f, 6.00f, 5.33f, 4.80f, 4.36f, 4.00f, 3.69f, 3.43f, 3.20f, 3f };

        /// <summary>
        /// GCLK 15 - 3M
        /// </summary>
        private readonly List<Tuple<float, byte, byte, byte>> GclkFreqThree = new List<Tuple<float, byte, byte, byte>>
        {
            new Tuple<float, byte, byte, byte>(16.00f, 2, 1, 32),
            new Tuple<float, byte, byte, byte>(10.67f, 3, 1, 32),
            new Tuple<float, byte, byte, byte>(8.00f, 4, 1, 32),
            new Tuple<float, byte, byte, byte>(6.40f, 5, 1, 32),
            new Tuple<float, byte, byte, byte>(5.33f, 6, 1, 32),
            new Tuple<float, byte, byte, byte>(4.57f, 7, 1, 32),
            new Tuple<float, byte, byte, byte>(4.00f, 8, 1, 32),
            new Tuple<float, byte, byte, byte>(3.56f, 9, 1, 32),
            new Tuple<float, byte, byte, byte>(3.20f, 10, 1, 32),
            new Tuple<float, byte, byte, byte>(2.91f, 11, 1, 32),
            new Tuple<float, byte, byte, byte>(2.67f, 12, 1, 32),
            new Tuple<float, byte, byte, byte>(2.46f, 13, 1, 32),
            new Tuple<float, byte, byte, byte>(2.29f, 14, 1, 32),
            new Tuple<float, byte, byte, byte>(2.13f, 15, 1, 32),
            new Tuple<float, byte, byte, byte>(2.00f, 16, 1, 32),
        };

        /// <summary>
        /// Same relation for GclkFreqThree, with 32, and one extra row because its P starts at 2:
        /// 32 / 2 = 16.00.
        /// </summary>
        private readonly float[] GclkThr = new float[] { 16.00f, 10.67f, 8.00f, 6.4f, 5.33f, 4.57f, 4.00f, 3.56f, 3.2f, 2.91f, 2.67f, 2.46f, 2.29f, 2.13f, 2f };

        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipTBS2218()
        {
            InitializeComponent();
            ChipType = new ChipType(304);
            _chipInfo = new ChipTBS2218Info();
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Decode-panel edits call back into OnDecodeValueChanged, so they recompute the
            // capability the same way the local controls do.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            DoubleBuffered = true;
        }
        /// <summary>
        /// 能力接口
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability { get { return _chipInfo.ScanBdCap; } } //能力接口 
        /// <summary>
        /// 屏幕属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty //屏幕属性
        {
            get { return _scanBdProperty; }
            set
            {
                _scanBdProperty = value;
                // The decode panel gets the new property before UpdateParameters, which ends by
                // calling the panel's own UpdateParameters. The value must be non-null and carry a
                // ChipTBS2218RGBVExtendProperty as ChipPropey, because the gray, subfield and P
                // initializers dereference that cast without checks.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
                UpdateCapability();
            }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // Controls are reloaded only once a scan board exists. UpdateCapability itself
                // does nothing until both properties are set.
                if (null != _scanBdProperty)
                {
                    UpdateParameters();
                }
                UpdateCapability();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                // The value is only stored here. It must be assigned before ScanBdProperty or
                // SenderProperty reaches UpdateDClock's fallback path, which reads its Clock.
                _clkAndPhase = value;
            }
        }
        /// <summary>
        /// 参数是否合法
        /// </summary>
        public bool IsParametersValidate { get { return true; } }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }
        /// <summary>
        /// 能力变化后触发的事件
        /// </summary>
        public event EventHandler CapValueChanged;
        /// <summary>
        /// 解码参数发生变化
        /// </summary>
        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        /// <summary>
        /// 保存界面上的参数到扫描板属性中
        /// </summary>
        public void SaveParameter()
        {
            // The shift clock is saved first because it sets DclkUnitCycle and rebuilds the phase
            // list, and SaveOccupy derives DclkHigh from that divider.
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 更新界面上的参数
        /// </summary>
        public void UpdateParameters()
        {
            // Order matters: the lists must be built before the Update methods select their items,
            // and the phase list is sized from the current divider. InitGrayControl and
            // InitSubField select items whose handlers write straight back and call
            // UpdateCapability.
            InitGrayControl();
            InitDClockControl();
            InitPhaseControl();
            InitSubField();
            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
            // Runs last so that R0 and P/N/M reflect the DCLK selection restored above.
            UpdateRByNMD();// 更换时钟后需要更新R的取法
        }

        /// <summary>
        /// 更新界面上的能力数值
        /// </summary>
        public void UpdateCapability()
        {
            var rgbvProperty = new ChipTBS2218RGBVExtendProperty();
            // Both properties are needed; without them the call changes nothing, not even the text
            // boxes.
            if (null != _scanBdProperty && null != _senderProperty)
            {
                var rgb = _scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty;
                // Refreshes R0 and writes P/N/M into the chip property before the capability is
                // recomputed from the board property.
                UpdateRByNMD();
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (null != CapValueChanged)
                {
                    CapValueChanged(this, new EventArgs());
                }
                // e.g. RefNumPerVs 2 shows 120.
                var rfrate = _scanBdProperty.RefNumPerVs * 60;
                textBox_RefreshRate.Text = rfrate.ToString();
                if (comboBox_ShiftClock.SelectedItem != null)
                {
                    // e.g. DCLK "7.81" with R0 16 shows 125.0.
                    var gclkFreq = Convert.ToDouble(comboBox_ShiftClock.SelectedItem.ToString()) * R0;
                    textBox_GclkFreq.Text = ((float)gclkFreq).ToString("f1");
                }
            }
        }
        #region 数据时钟相关
        /// <summary>
        /// 刷新DCLK相关的参数
        /// </summary>
        private void InitDClockControl()
        {
            if (null != _scanBdProperty)
            {
                // The divider runs from 64 down to 4, giving 125 / (2 × divider): 0.98 for divider
                // 64 up to 15.63 for divider 4, listed in ascending order.
                var minDClk = (byte)4;
                var maxDClk = (byte)64;

                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                for (var index = maxDClk; index >= minDClk; index--)
                {
                    var clkUnitCycle = 125.00f / (index * 2.0f);
                    var uiValue = clkUnitCycle.ToString("f2");
                    // The two-decimal text is the key. Duplicates are skipped, so the largest
                    // divider wins. UIValue is parsed from that same rounded text, which lets
                    // SaveShiftClock's exact float comparison match.
                    if (!comboBox_ShiftClock.Items.Contains(uiValue))
                    {
                        comboBox_ShiftClock.Items.Add(uiValue);
                        var shiftClock = new ShiftClockMapTable { Value = index, UIValue = float.Parse(uiValue) };
                        stc_ShiftClockUnitCycle.Add(shiftClock);
                    }
                }
            }
        }

        private void UpdateDClock()
        {
            // Setting Text on the DropDownList selects the matching item and fires
            // cb_ShiftClock_SelectedIndexChanged. The flag makes its save a no-op, but that
            // handler still recomputes the capability and the decode ranges.
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                var bFindUnitCycle = false;
                for (var index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                {
                    if (stc_ShiftClockUnitCycle[index].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[index].UIValue.ToString("f2");
                        bFindUnitCycle = true;
                        break;
                    }
                }

                if (!bFindUnitCycle)
                {
                    // The fallback derives the frequency as _clkAndPhase.Clock divided by the
                    // board's divider, for a divider that InitDClockControl did not produce.
                    var uiValue = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = uiValue.ToString("f2");
                }
            }
            _bInitControl = false;
        }

        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            // The decode panel's allowed ranges depend on the clock, so they are refreshed after
            // the new divider is stored.
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // With nothing selected (list just cleared, or text with no matching item) the
                    // board is left unchanged.
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        var uiValue = float.Parse(comboBox_ShiftClock.Text);
                        for (var index = 0; index < stc_ShiftClockUnitCycle.Count; index++)
                        {
                            // If no entry matches, DclkUnitCycle keeps its previous value.
                            if (stc_ShiftClockUnitCycle[index].UIValue == uiValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[index].Value;
                                break;
                            }
                        }

                        //相位和占空比取值范围会随着置时时钟的变化而变化，需要及时更新并校正。
                        var nOldPhaseValue = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        //先扩大范围，再缩小范围。
                        if (nOldPhaseValue < 0 || nOldPhaseValue >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = nOldPhaseValue;//回来的时候取原值
                        }
                        _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
                    }
                }
                catch (Exception ex)
                {
                    // Parse or property errors are shown to the user rather than thrown.
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_Phase.Items.Clear();
                // Items run from "0" to divider − 1, so each item's index equals its phase. That
                // is why SavePhase stores SelectedIndex and UpdatePhase selects by text.
                for (byte index = 0; index < _scanBdProperty.DclkUnitCycle; index++)
                {
                    comboBox_Phase.Items.Add(index.ToString());
                }
            }
        }

        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                //相位
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
            }
            _bInitControl = false;
        }

        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void SavePhase()
        {
            if (!_bInitControl && _scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)comboBox_Phase.SelectedIndex;
            }
        }

        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                // The combo is editable, so setting Text fires TextChanged and
                // SelectedIndexChanged; the flag keeps SaveOccupy from writing back.
                var iOccupyValue = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = iOccupyValue.ToString();
            }
            _bInitControl = false;
        }

        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Every keystroke is saved immediately, before Validating checks the text when focus
            // leaves.
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float iOccupy;
                    if (float.TryParse(comboBox_Occupy.Text, out iOccupy))
                    {
                        // Parsable values outside 25..75 fall back to 75 (e.g. both 80 and 10
                        // become 75). Unparsable text returns without saving.
                        if ((iOccupy > 75.0) || (iOccupy < 25.0))
                        {
                            iOccupy = 75;
                        }
                    }
                    else
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // The byte cast drops any fraction, e.g. 50.7 is stored as 50.
                        _scanBdProperty.DclkHighRatio = (byte)iOccupy;
                        // Gives the number of divider cycles at high level, computed from the
                        // unrounded ratio. Convert.ToByte rounds halves to even, e.g. 50% of
                        // divider 5 = 2.5 gives 2.
                        var highLevelCount = Convert.ToByte(iOccupy * _scanBdProperty.DclkUnitCycle / 100);
                        // 根据设计，高电平宽度不能超过周期宽度,如果计算后的值超限，则把高电平宽度位置为周期宽度减1
                        highLevelCount = (byte)Math.Min(highLevelCount, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = highLevelCount;

                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        private void cb_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int value;

            //先判断是否是整数
            if (!int.TryParse(comboBox_Occupy.Text, out value))
            {
                // Cancel keeps focus in the box until the text is an integer within 25..75. The
                // message comes from the language table, with the literal text as fallback.
                e.Cancel = true; //弹框阻止更改
                var text="";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out text))
                {
                    text="占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }

            //判断范围：25-75
            if (value < 25 || value > 75)
            {
                e.Cancel = true; //弹框阻止更改
                var text="";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out text))
                {
                    text="占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, text, "", MessageBoxButtons.OK, MessageBoxIconType.Information);
                return;
            }
        }

        #endregion

        #region 根据参数查找R值

        private void UpdateRByNMD()
        {
            // Needs a selected DCLK; without one, R0 and P/N/M stay as they were.
            if (null != comboBox_ShiftClock.Items && comboBox_ShiftClock.SelectedIndex > -1)
            {
                var shiftClock = float.Parse(comboBox_ShiftClock.Text);
                Tuple<float, byte, byte, byte> tuple = null;
                var ttt = _scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty;
                if (ttt != null)
                {
                    var tbs = ttt;
                    var p = tbs.GclkFreqP;
                    // Computes GCLK demand divided by DCLK. Within it, the gray factor 2^GrayDepth
                    // / 1024 × 2^Subfield is, for example, 16384 / 1024 × 2 = 32 for GrayDepth 14
                    // and Subfield 1.
                    var GCLKFreq =
                        (float)(
                            (_scanBdProperty.GclkNumPerScan * (int)_scanBdProperty.StandardLedModuleProp.ScanType * (tbs.RefNumPerVs + 1) *
                            (Math.Pow(2, _scanBdProperty.GrayDepth) / 1024 * Math.Pow(2, tbs.Subfield)) * 60.0f)) / 1000000 / shiftClock;
                    // The table band is chosen by DCLK: [5,7) uses GclkFreqOne, [7,10) uses
                    // GclkFreqTwo and [10,15] uses GclkFreqThree. The row is the one whose P
                    // equals GclkFreqP. A DCLK below 5, or 15.63, hits no band, and P 2 has a row
                    // only in GclkFreqThree; in those cases tuple stays null.
                    if (shiftClock >= 5.0 && shiftClock < 7.0)
                    {
                        int index = FindLately(GclkOne, GCLKFreq);
                        tuple = GclkFreqOne.FirstOrDefault(x => x.Item2 == p);
                    }
                    else if (shiftClock >= 7.0 && shiftClock < 10.0)
                    {
                        int index = FindLately(GclkTwo, GCLKFreq);
                        tuple = GclkFreqTwo.FirstOrDefault(x => x.Item2 == p);
                    }
                    else if (shiftClock >= 10 && shiftClock <= 15)
                    {
                        int index = FindLately(GclkThr, GCLKFreq);
                        tuple = GclkFreqThree.FirstOrDefault(x => x.Item2 == p);
                    }
                    // e.g. DCLK 7.81 with P 3 picks the row (16.00, 3, 1, 48), giving R0 16, N 1
                    // and M 48.
                    if (tuple != null)
                    {
                        R0 = tuple.Item1;
                        tbs.GclkFreqP = tuple.Item2;
                        tbs.GclkFreqN = tuple.Item3;
                        tbs.GclkFreqM = tuple.Item4;
                    }
                }

            }
        }

        /// <summary>
        /// Scans the whole descending array. Each element above num sets index to the element
        /// before it, clamped at 0, so the last such element decides. e.g. num 10 in GclkOne: the
        /// last larger element is 10.67 at position 3, so 2 (12.80) is returned. A num at or above
        /// the first element returns 0.
        /// </summary>
        private int FindLately(float[] arr, float num)
        {
            int index = 0;
            for (int i = 0; i < arr.Length; i++)
            {
                if (num < arr[i])
                {
                    index = i - 1;
                }

                if (index == -1)
                {
                    index = 0;
                }
            }
            return index;
        }

        #endregion

        private void InitSubField()
        {
            comboBox_SubField.Items.Clear();
            // Items are 1, 2, 4 and 8 (as doubles), so the index is the exponent that is stored as
            // Subfield and used as 2^Subfield in UpdateRByNMD.
            for (int i = 0; i <= 3; i++)
            {
                comboBox_SubField.Items.Add(Math.Pow(2, i));
            }


            // Subfield must be 0..3. Setting SelectedIndex fires the handler, which writes the
            // value back and recomputes the capability.
            comboBox_SubField.SelectedIndex = (_scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty).Subfield;

        }
        /// <summary>
        /// Stores the selected index as Subfield without checking _bInitControl, so it also runs
        /// when InitSubField selects the stored value.
        /// </summary>
        private void comboBox_SubField_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox_SubField.SelectedIndex == 4)
            {
                (_scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty).Subfield = 3;
                (_scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty).RefNumPerVs = 1;
            }
            else
            {
                (_scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty).Subfield = (byte)comboBox_SubField.SelectedIndex;

            }
            UpdateCapability();
        }

        private void InitGrayControl()
        {
            textBox_GrayDepth.Items.Clear();
            // Replaces the designer's preset items with "12" to "16".
            for (int i = 12; i < 17; i++)
            {
                textBox_GrayDepth.Items.Add(i.ToString());
            }
            // The chip's GrayDepth counts down from index 4: 0 selects "16" and 4 selects "12".
            // Values outside 0..4 make the assignment throw.
            textBox_GrayDepth.SelectedIndex = 4 - ((_scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty).GrayDepth);

            // GclkFreqP must lie within the designer's 2..16 range, or the assignment throws.
            numericUpDown_T1H.Value = (_scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty).GclkFreqP;
        }

        /// <summary>
        /// The chip gets the inverted code (index 1 gives 3), while the board gets the bit count
        /// itself (15), which UpdateRByNMD uses as 2^GrayDepth.
        /// </summary>
        private void textBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty).GrayDepth = (byte)(4 - textBox_GrayDepth.SelectedIndex);
            _scanBdProperty.GrayDepth = Convert.ToByte(textBox_GrayDepth.SelectedItem);
            UpdateCapability();
        }

        /// <summary>
        /// The designer limits P to 2..16. Each change re-runs the GCLK row lookup by this P
        /// through UpdateCapability.
        /// </summary>
        private void numericUpDown_T1H_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipTBS2218RGBVExtendProperty).GclkFreqP = (byte)numericUpDown_T1H.Value;
            UpdateCapability();
        }
    }
}
