/*
 * A WinForms control that edits one scan-board chip's settings: DCLK frequency, phase and duty,
 * 16/24-bit mode, GCLK frequency, refresh multiple and gray depth. Setting ScanBdProperty or
 * SenderProperty calls UpdateParameters. That rebuilds the combo lists and the two static
 * frequency-to-divisor maps, then loads the property values into the controls while _bInitControl
 * is set, so the Save* methods do not write them back. User edits go through the event handlers
 * into the Save* methods, which write into _scanBdProperty. UpdateCapability recomputes the board
 * capability and the shown refresh rate, then raises CapValueChanged, but only once both
 * properties are set. The two maps are static, so every instance shares and rebuilds them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_ChipTBS3268 :  UC_Capability_Base, ICapabilityUserControl
    {
        #region 成员变量

        /// <summary>
        /// Read only by UpdateDClock, to show a frequency of Clock / DclkUnitCycle when the board's
        /// divisor has no entry in the DCLK map; its setter triggers no refresh.
        /// </summary>
        ClockAndPhaseValue _clkAndPhase;

		/// <summary>
        /// 移位时钟移位周期映射表
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// GCLK映射表
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();

        #endregion

		/// <summary>
		/// Raised at the end of UpdateCapability, after ScanBdCap and the refresh-rate box are
		/// updated, and only when both board and sender properties are present.
		/// </summary>
		public event EventHandler CapValueChanged = null;

        public UC_Capability_ChipTBS3268()
        {
            InitializeComponent();

            // Both are set before any property setter can run, because UpdateCapability and
            // ScanBdCapability read _chipInfo.ScanBdCap.
            ChipType = new ChipType(265);
            _chipInfo = new ChipTBS3268Info();

            this.DoubleBuffered = true;
        }

        #region ICapabilityUserControl 成员

        private ChipTBS3268Info _chipInfo = null;
        /// <summary>
        /// True while code writes into controls; SaveShiftClock, SavePhase, SaveOccupy, SaveMode
        /// and SaveGclkClock then return without touching _scanBdProperty. The gray-step,
        /// refresh-multiple and mode radio handlers do not check it.
        /// </summary>
        private bool _bInitControl = false;

        /// <summary>
        /// 当前控件的芯片属性
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set 
            { 
                // When ChipPropey is missing, a new extended property is put in its place, so the
                // later casts to ChipTBS3268RGBVExtendProperty have an object to read GrayDepth
                // and PartNumPerRef from.
                _scanBdProperty = value;
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipTBS3268RGBVExtendProperty();
                }
                // Each setter does a full refresh, so either property may be set first; capability
                // is only computed after the second one arrives.
                UpdateParameters(); 
            }
        }
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 时钟与相位值
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // Has no refresh of its own, so it should be set before ScanBdProperty if the fallback
            // DCLK display is to use it.
            set { _clkAndPhase = value; }
        }

        /// <summary>
        /// 写入发送板属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            set 
            { 
                _senderProperty = value;
                UpdateParameters();
            }
        }
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// 保存参数
        /// </summary>
        public void SaveParameter()
        {
            // Order matters: SaveShiftClock changes DclkUnitCycle and rebuilds the phase list,
            // SavePhase then reads the new phase index, and SaveOccupy derives DclkHigh from the
            // new cycle count.
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            SaveMode();
            SaveGclkClock();

        }


        /// <summary>
        /// 同步ScanBdProperty与ScanBdCapability属性
        /// </summary>
        public void UpdateParameters()
        {
            // The lists are built before the Update* calls set Text or an index, and
            // InitPhaseControl sizes the phase list from the current DclkUnitCycle.
            InitDClockControl();
            InitPhaseControl();

            InitGclkClockControl();
            InitPartNumPerRef();

            // PartNumPerRef must be 0–3 and GrayDepth 10–16, the list size and the box range, or
            // setting SelectedIndex or Value throws ArgumentOutOfRangeException.
            InitParameters();

            UpdateDClock();
            UpdatePhase();
			UpdateOccupy();
            updateMode();
            // Runs last, so the capability uses every value loaded above.
            UpdateCapability();
        }

        /// <summary>
        /// 是否参数合法
        /// </summary>
        public bool IsParametersValidate 
        {
            // Delegates to the base class; the methods here report each control's state through
            // SetParametesValid.
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// 插卡能力接口
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // The object created in the constructor; UpdateCapability refreshes it in place
                // rather than replacing it.
                return _chipInfo.ScanBdCap;
            }
        }
        #endregion

        #region 结果计算相关函数

        /// <summary>
        /// 计算插卡能力
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty !=null && _senderProperty != null)
            {

                // Gray depth is edited on the extended property and copied to the board property
                // here, before the capability reads it.
                _scanBdProperty.GrayDepth = (_scanBdProperty.ChipPropey as ChipTBS3268RGBVExtendProperty).GrayDepth;

                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                // Refresh rate = FieldRate × 2^(GrayDepth − 10) × 2^PartNumPerRef. For example,
                // FieldRate 60, GrayDepth 13 and PartNumPerRef 2 give 60 × 8 × 4 = 1920 Hz.
                numTextBox_RefreshRate.Text = (_senderProperty.FieldRate * (int)Math.Pow(2, _scanBdProperty.GrayDepth - 10) * (int)Math.Pow(2, (_scanBdProperty.ChipPropey as ChipTBS3268RGBVExtendProperty).PartNumPerRef)).ToString();


                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs()); 
                }
            }
        }

        #endregion

		#region 用户操作相关处理

        /// <summary>
        /// Only the DCLK and GCLK frequency, gray-step and refresh-multiple edits recompute the
        /// capability; phase, duty and mode edits only store their values.
        /// </summary>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();	
        }
        
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
        }
        
        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            
        }
        
        /// <summary>
        /// Routes every text edit through SaveOccupy, so typed values are stored as they are typed
        /// and before Validating runs.
        /// </summary>
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            cb_Occupy_SelectedIndexChanged(null, null);
        }
        
        /// <summary>
        /// Cancelling keeps focus in the box until the text is a whole number from 25 to 75, the
        /// same range as the list items and the label. The message comes from the language table,
        /// with built-in text as fallback.
        /// </summary>
        private void cb_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
		{
            int occupyRatio ;
			if (!int.TryParse(cb_Occupy.Text, out occupyRatio))
			{
				e.Cancel = true;
                string strMsg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out strMsg))
                {
                    strMsg = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Warning);                
                return;
			}
            
            if (occupyRatio < 25 || occupyRatio > 75)
            {
                e.Cancel = true;
                string strMsg = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out strMsg))
                {
                    strMsg = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(ParentForm, strMsg, "", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIconType.Warning); 
            }
		}

        /// <summary>
        /// Both radio buttons share this handler, so one switch runs it twice; each run depends
        /// only on rdoMode24.Checked and writes the same value. Driver24BitEn 5 means 24-bit and 0
        /// means 16-bit, matching updateMode and SaveMode.
        /// </summary>
        private void rdoMode_CheckedChanged(object sender, EventArgs e)
        {
            if (rdoMode24.Checked)
            {
                _scanBdProperty.Driver24BitEn = 5;
            }
            else
            {
                _scanBdProperty.Driver24BitEn = 0;
            }
            SaveMode();
        }

		#endregion

		#region 控件数据与属性数据的同步处理,及改变读取HardwareFiles文件的发送板插卡信息时, UI上的控件数据不影响属性数据,(并不同步主界面的控件数据，要保存需另外双击控件)

        /// <summary>
        /// Builds the DCLK list from divisors 64 down to 4 at 125 / (2 × divisor) MHz, so
        /// frequencies rise down the list. Text that rounds to an entry already added is skipped:
        /// divisor 64 gives 0.977 and divisor 63 gives 0.992, both "1.0", so the map keeps 64.
        /// </summary>
        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
                const byte DclkMinDiv = 0x4;
                const byte DclkMaxDiv = 0x40;

                //复位控件值
                cb_ShiftClock.Items.Clear();

                stc_ShiftClockUnitCycle.Clear();

                for (byte i = DclkMaxDiv; i >= DclkMinDiv; i--)
                {

                    float fFreq = 125f / (i * 2);//双边沿时钟映射表
                    string str = fFreq.ToString("f1");
                    if (!cb_ShiftClock.Items.Contains(str))
                    {

                        // 把时钟频率值放入到combobox中
                        cb_ShiftClock.Items.Add(str);

                        //填充时钟移位周期映射表
                        ShiftClockMapTable newMapTable = new ShiftClockMapTable();
                        newMapTable.Value = i;
                        // Stores the parsed rounded text rather than fFreq, so the exact float
                        // comparison in SaveShiftClock against float.Parse of the box text can
                        // match.
                        newMapTable.UIValue = float.Parse(str);
                        stc_ShiftClockUnitCycle.Add(newMapTable);
                    }
                }
            }
        }

        /// <summary>
        /// Shows the map entry whose divisor equals DclkUnitCycle. When none matches, it shows
        /// Clock / DclkUnitCycle and flags the frequency invalid. The flag keeps the
        /// SelectedIndexChanged raised by setting Text from saving.
        /// </summary>
        private void UpdateDClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        cb_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }
                // 不存在映射时也按默认值显示。
                if (!bFind)
                {
                    float fFreq = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    cb_ShiftClock.Text = fFreq.ToString("f1");
                    SetParametesValid(SBCapNameType.sbDCLKFrequency, cb_ShiftClock, false); 
                }
                else
                {
                    SetParametesValid(SBCapNameType.sbDCLKFrequency, cb_ShiftClock, true); 
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Items are "0" to DclkUnitCycle − 1, so a selected index equals the phase value; with a
        /// cycle of 8 the list holds "0" to "7".
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                //复位控件值
                cb_Phase.Items.Clear();

                for (byte phase = 0; phase < _scanBdProperty.DclkUnitCycle; phase++)
                {
                    cb_Phase.Items.Add(phase.ToString());
                }

            }
        }

        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                cb_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                // A phase equal to or above the cycle count has no list item and is flagged
                // invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.sbDclkPhase, cb_Phase, false); 
                }
                else
                {
                    SetParametesValid(SBCapNameType.sbDclkPhase, cb_Phase, true); 
                }
            }
            _bInitControl = false;
        }

        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int nDclkRatio = _scanBdProperty.DclkHighRatio;
                cb_Occupy.Text = nDclkRatio.ToString();
                if ( nDclkRatio > 75 || nDclkRatio < 25)
                {
                    SetParametesValid(SBCapNameType.sbDClkOccupy, cb_Occupy, false); 
                }
                else
                {
                    SetParametesValid(SBCapNameType.sbDClkOccupy, cb_Occupy, true); 
                }

            }
            _bInitControl = false;
        }

        /// <summary>
        /// Any Driver24BitEn value other than 5 is shown as 16-bit.
        /// </summary>
        private void updateMode()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.Driver24BitEn == 5)
                {
                    rdoMode24.Checked = true;
                }
                else
                {
                    rdoMode16.Checked = true;
                }
            }
            _bInitControl = false;
        }


        /// <summary>
        /// Looks up the divisor for the chosen frequency, rebuilds the phase list for it, and keeps
        /// the earlier phase, clamped to the last item. Example: the cycle drops from 10 to 6 with
        /// phase 8 chosen, so index 5 is selected and stored. Errors are shown and flag the
        /// frequency invalid.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (cb_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        float fFreq = float.Parse(cb_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == fFreq)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }


                        // Taken before InitPhaseControl clears the items, which resets
                        // SelectedIndex to −1.
                        int nSel = cb_Phase.SelectedIndex >= 0 ? cb_Phase.SelectedIndex : _scanBdProperty.DclkPhase;
                        InitPhaseControl();

                        if (nSel >= _scanBdProperty.DclkUnitCycle)
                        {
                            // Setting SelectedIndex raises cb_Phase_SelectedIndexChanged, whose
                            // SavePhase stores the same value the next line writes.
                            cb_Phase.SelectedIndex = cb_Phase.Items.Count - 1;
                        }
                        else
                        {
                            cb_Phase.SelectedIndex = nSel;
                        }

                        _scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.sbDCLKFrequency, cb_ShiftClock, true); 
                    }
                }
                catch (Exception exc)
                {
                    SetParametesValid(SBCapNameType.sbDCLKFrequency, cb_ShiftClock, false); 
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, exc.Message);
                }
            }

        }

        /// <summary>
        /// The index is stored directly as the phase, since item i holds the text of i.
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl && _scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// Text outside 25–75 is stored as 75 and flagged invalid. A fractional value passes the
        /// float parse and is truncated, so 60.7 stores 60. DclkHigh is the ratio share of the
        /// cycle rounded to even, capped at cycle − 1: ratio 50 with cycle 10 gives 5, and with
        /// cycle 5, 2.5 rounds to 2.
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float fRatio;
                    // Text that is not a number is flagged invalid and nothing is stored. The
                    // Validating handler is what keeps such text from being left in the box.
                    if (float.TryParse(cb_Occupy.Text, out fRatio))
                    {
                        if (fRatio > 75f || fRatio < 25f)
                        {
                            fRatio = 75;
                            SetParametesValid(SBCapNameType.sbDClkOccupy, cb_Occupy, false); 
                        }
                        else 
                        {
                            SetParametesValid(SBCapNameType.sbDClkOccupy, cb_Occupy, true); 
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.sbDClkOccupy, cb_Occupy, false);
                        return;
                    }

		    // The validity flag above is set even when no board property is loaded; only the
		    // writes below need one.
		    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (byte)(fRatio);
                        byte dclkHigh = Convert.ToByte(fRatio * _scanBdProperty.DclkUnitCycle / 100);
                        dclkHigh = Math.Min(dclkHigh, (byte)(_scanBdProperty.DclkUnitCycle - 1));
                        _scanBdProperty.DclkHigh = dclkHigh; 
                    }

                }
                catch (Exception exc)
                {

                    CustomMessageBox.ShowCustomMessageBox(ParentForm, exc.Message);
                }
            }
        }

        /// <summary>
        /// SaveParameter calls this directly, so the mode is stored even when the radio handler did
        /// not run.
        /// </summary>
        private void SaveMode()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.Driver24BitEn = (byte)(rdoMode24.Checked ? 5 : 0);
                }
            }
        }


        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();

        }

        /// <summary>
        /// Writes only the extended property; UpdateCapability then copies GrayDepth to the board
        /// property. It also runs while InitParameters loads the box, since it ignores
        /// _bInitControl.
        /// </summary>
        private void numericUpDown_GraySteps_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            (_scanBdProperty.ChipPropey as ChipTBS3268RGBVExtendProperty).GrayDepth = (byte)numericUpDown_GraySteps.Value;
            UpdateCapability();
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            if (comboBox_partNumPerRef.SelectedIndex != -1)
            {
                // The index, not the shown multiple, is stored, because UpdateCapability raises 2
                // to this power: index 3 gives a multiple of 8.
                int nPartNumPerRef = comboBox_partNumPerRef.SelectedIndex;

                (_scanBdProperty.ChipPropey as ChipTBS3268RGBVExtendProperty).PartNumPerRef = (byte)(nPartNumPerRef); //0:1   =>   1:2    => 2:4     => 3:8  区分不同类型的刷新倍率
                UpdateCapability();
            }
        }

        /// <summary>
        /// Clearing resets the selection, so InitParameters must run after this to select the
        /// stored value.
        /// </summary>
        private void InitPartNumPerRef()
        {
            comboBox_partNumPerRef.Items.Clear();
            comboBox_partNumPerRef.Items.Add(1);
            comboBox_partNumPerRef.Items.Add(2);
            comboBox_partNumPerRef.Items.Add(4);
            comboBox_partNumPerRef.Items.Add(8);
        }

        private void InitParameters()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            comboBox_partNumPerRef.SelectedIndex = (_scanBdProperty.ChipPropey as ChipTBS3268RGBVExtendProperty).PartNumPerRef;
            numericUpDown_GraySteps.Value = (_scanBdProperty.ChipPropey as ChipTBS3268RGBVExtendProperty).GrayDepth;
        }

        /// <summary>
        /// Works like SaveShiftClock: the selected text is matched against the GCLK map and its
        /// divisor stored as GCLKRate. It returns with nothing selected, and errors flag the GCLK
        /// frequency invalid.
        /// </summary>
        private void SaveGclkClock()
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
                        float fFreq = float.Parse(comboBox_gclkFreq.Text);
                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == fFreq)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }
                    SetParametesValid(SBCapNameType.sbGCLKFrequency, comboBox_gclkFreq, true);
                }
                catch (Exception exc)
                {
                    SetParametesValid(SBCapNameType.sbGCLKFrequency, comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, exc.Message);
                }
            }
        }

        /// <summary>
        /// Builds GCLK entries from divisors 32 down to 4 at 125 / divisor MHz, with no factor of
        /// 2, unlike the DCLK list. It selects the entry matching GCLKRate, or index 10 (divisor
        /// 22, about 5.7 MHz) when none matches. GCLKRate 25 matches on the eighth pass, selecting
        /// index 7.
        /// </summary>
        private void InitGclkClockControl()
        {
            if (_scanBdProperty != null)
            {
                const byte DclkMinDiv = 4;
                const byte DclkMaxDiv = 32;
                const int DefaultValue = 10;

                int iDefaultSelectedIndex = DefaultValue;
                int ItemCounter = 0;
                //复位控件值
                comboBox_gclkFreq.Items.Clear();

                stc_GCLKlockUnitCycle.Clear();

                for (int i = DclkMaxDiv; i >= DclkMinDiv; i--)
                {
                    float fFreq = 125f / i;
                    string str = fFreq.ToString("f1");
                    if (!comboBox_gclkFreq.Items.Contains(str))
                    {
                        // 把GCLK频率值放入到combobox中
                        comboBox_gclkFreq.Items.Add(str);

                        // 填充GCLK周期映射表
                        ShiftClockMapTable newMapTable = new ShiftClockMapTable();
                        newMapTable.Value = (byte)i;
                        newMapTable.UIValue = float.Parse(str);
                        stc_GCLKlockUnitCycle.Add(newMapTable);

                        if ((_scanBdProperty.GCLKRate) == i)
                        {
                            iDefaultSelectedIndex = ItemCounter;
                        }
                    }

                    // Counts every pass of the loop, including any skipped as a duplicate, and
                    // becomes the index recorded on a match.
                    ItemCounter++;
                }
                if (comboBox_gclkFreq.Items.Count > iDefaultSelectedIndex)
                {
                    // Set around the selection so the SelectedIndexChanged it raises does not
                    // write the value straight back through SaveGclkClock.
                    _bInitControl = true;
                    comboBox_gclkFreq.SelectedIndex = iDefaultSelectedIndex;
                    _bInitControl = false;
                }
            }
        }
        #endregion

    }

}
