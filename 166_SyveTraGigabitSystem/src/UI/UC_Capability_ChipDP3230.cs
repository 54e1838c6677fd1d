/*
 * Edits DP3230 scan-board timing: a shift-clock rate picked from thirteen listed rates, and the
 * high and low counts of the one-code and zero-code cells. Setting ScanBdProperty or
 * SenderProperty loads stored values into the controls. Control events write edits back into the
 * scan-board property and its ChipDP3230RGBVExtendProperty, then UpdateCapability clamps the
 * counts, redraws the nanosecond labels, recomputes the capability and raises CapValueChanged. The
 * _bInitControl flag marks loading so that the guarded write-back paths stay idle while controls
 * are filled.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipDP3230 : UC_Capability_Base, ICapabilityUserControl
    {
        public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }
        /// <summary>
        /// Storing either property reloads the controls, but the capability updates only once both
        /// this and SenderProperty are non-null, so the two may be set in either order.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }
        
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }
        
        public event EventHandler CapValueChanged = null;
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }
        
        private ClockAndPhaseValue _clkAndPhase;
        private ChipDP3230Info _chipInfo = null;
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        private bool _bInitControl = false;
        /// <summary>
        /// Static, so all instances share one table, which InitClockControl clears and refills;
        /// entry k holds combo index k and its displayed rate.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        protected Hashtable _hsTable = null;


        public UC_Capability_ChipDP3230()
        {
            InitializeComponent();
            ChipType = ChipType.Chip_DP3230;
            _chipInfo = new ChipDP3230Info();

        }
        /// <summary>
        /// The combo items and rate table must exist before UpdateShiftClock searches them.
        /// Update18BitUI overwrites the gray-level text written here whenever UpdateCapability
        /// finds both properties set.
        /// </summary>
        public virtual void UpdateParameters()
        {
            if (_scanBdProperty != null)
            {
                comboBox_GrayLevel.Text = GrayScaleToString(_scanBdProperty.GrayDepth);
            }
           
            InitClockControl();
            UpdateShiftClock();
            UpdateCapability();
            
        }

        public void SaveParameter()
        {
            SaveShiftClock();
            UpdateCapability();
        }
        private void UC_Capability_DriverChip3001_Load(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Adds two bits in 18-bit mode and appends "Bit" with no cap, so a depth of 15 shows
        /// "17Bit"; it is called only after a null check on _scanBdProperty.
        /// </summary>
        private string GrayScaleToString(int grayScale)
        {
            string strBit = "Bit";
            string strTemp = string.Empty;

            if (_scanBdProperty.Enable18BitModel)
            {
                grayScale += 2;
            }
            strTemp = grayScale.ToString();
            strTemp += strBit;
            return strTemp;
        }
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty!=null&&_senderProperty!=null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);   
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new System.EventArgs());
                }

                Update18BitUI();
                // Assumes ChipPropey is a ChipDP3230RGBVExtendProperty; each RZ_DCLK count is
                // shown as 8 ns.
                int RZ_DCLK = ((_scanBdProperty.ChipPropey) as ChipDP3230RGBVExtendProperty).RZ_DCLK;
                int T_Cycle = RZ_DCLK * 8;
                label_T1T.Text = T_Cycle.ToString() + " ns";
                label_T0T.Text = T_Cycle.ToString() + " ns";
                // Keeps each adjustable count below RZ_DCLK and above half of it. With RZ_DCLK 24,
                // a value of 30 becomes 23, and 12 fails 24 < 25 and becomes 13, so 13 to 23
                // survive. Each assignment to Value raises ValueChanged, which stores the count
                // and re-enters this method.
                if (numUD_T1H.Value >= RZ_DCLK)
                {
                    numUD_T1H.Value = RZ_DCLK - 1;
                }
                if (numUD_T0L.Value >= RZ_DCLK)
                {
                    numUD_T0L.Value = RZ_DCLK - 1;
                }
                if ((int)numUD_T1H.Value * 2 < RZ_DCLK + 1)
                {
                    int t1H = RZ_DCLK / 2 + 1;
                    numUD_T1H.Value = t1H;
                }
                if ((int)numUD_T0L.Value * 2 < RZ_DCLK + 1)
                {
                    int t1H = RZ_DCLK / 2 + 1;
                    numUD_T0L.Value = t1H;
                }
                label_T1H.Text = "* 8 = " + (((int)numUD_T1H.Value) * 8) + " ns";
                // Each complementary part is RZ_DCLK minus the adjustable count: with RZ_DCLK 24
                // and T1H 16, T1H shows 128 ns and T1L 64 ns, making up the 192 ns period.
                label_T1L.Text = "* 8 = " + ((RZ_DCLK - (int)numUD_T1H.Value) * 8) + " ns";
                label_T0H.Text = "* 8 = " + ((RZ_DCLK - (int)numUD_T0L.Value) * 8) + " ns";
                label_T0L.Text = "* 8 = " + (((int)numUD_T0L.Value) * 8) + " ns";
                comboBox_T1L.Text = (RZ_DCLK - (int)numUD_T1H.Value).ToString();
                comboBox_T0H.Text = (RZ_DCLK - (int)numUD_T0L.Value).ToString();


                // Repeated so the capability reflects counts the clamping above may have
                // rewritten.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
            }
        }
        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            {
                if (_scanBdProperty.Enable18BitModel)
                {
                    // In 18-bit mode the depth gains two bits but is capped at 16, so 15 shows 16;
                    // no "Bit" suffix is added here.
                    comboBox_GrayLevel.Text = (((_scanBdProperty.GrayDepth + 2) > 16) ? 16 : (_scanBdProperty.GrayDepth + 2)).ToString();
                }
                else
                {
                    comboBox_GrayLevel.Text = (_scanBdProperty.GrayDepth).ToString();
                }
            }
        }
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                int i;
                string s;
                for (int j = 12; j >= 0; j--)
                {
                    // Integer division over unit cycle 16 + 4j: j = 12 gives 125000 / 64 = 1953 at
                    // index 0, and j = 0 gives 125000 / 16 = 7812 at index 12, so a higher index
                    // means a shorter cycle.
                    i = 500 * 250 / (16 + 4 * j);
                    s = i.ToString("f0");
                    ShiftClockMapTable ss;
                    ss = new ShiftClockMapTable();
                    comboBox_ShiftClock.Items.Add(s);
                    ss.Value = (byte)(12 - j);
                    ss.UIValue = float.Parse(s);
                    stc_ShiftClockUnitCycle.Add(ss);
                }
            }
        }
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;  
                }
                if (_scanBdProperty != null)
                {
                    // Inverse of the table formula: index 10 gives 16 + 2 * 4 = 24. RZ_DCLK is
                    // kept equal to DclkUnitCycle for UpdateCapability.
                    _scanBdProperty.DclkUnitCycle = (byte)(16 + (12 - comboBox_ShiftClock.SelectedIndex) * 4);

                    (_scanBdProperty.ChipPropey as ChipDP3230RGBVExtendProperty).RZ_DCLK = _scanBdProperty.DclkUnitCycle;
                }
            }
        }
        private void UpdateShiftClock()
        {
            // Set during loading so SaveShiftClock and SavenumUD_T0H ignore the events fired by
            // the assignments below; UpdateCapability still runs from them.
            _bInitControl = true;
            if (_scanBdProperty==null)
            {
                return ;
            }
            if (_scanBdProperty!=null)
            {
                bool flagFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (16 + 4 * (12 - stc_ShiftClockUnitCycle[i].Value) == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f0");
                        comboBox_ShiftClock.SelectedIndex = stc_ShiftClockUnitCycle[i].Value;
                        flagFind = true;
                        break;
                    }
                }
                if (!flagFind)
                {
                    int iTemp = 500 * 250 / _scanBdProperty.DclkUnitCycle;
                    // A unit cycle missing from the table falls back to index 10, with text set to
                    // 125000 divided by that cycle.
                    comboBox_ShiftClock.SelectedIndex = 10;
                    comboBox_ShiftClock.Text = iTemp.ToString("f0");
                }
                // T0L is rebuilt as the cycle minus the stored RZ_T0H, so stored values must land
                // in the controls' 1 to 63 range or NumericUpDown throws.
                numUD_T1H.Value = (_scanBdProperty.ChipPropey as ChipDP3230RGBVExtendProperty).RZ_T1H;
                numUD_T0L.Value = _scanBdProperty.DclkUnitCycle - (_scanBdProperty.ChipPropey as ChipDP3230RGBVExtendProperty).RZ_T0H;
            }
            _bInitControl = false;
        }
        private void SavenumUD_T1H()
        {
            if (_scanBdProperty==null)
            {
                return ;
            }
            int temp = (int)numUD_T1H.Value;
            (_scanBdProperty.ChipPropey as ChipDP3230RGBVExtendProperty).RZ_T1H = (byte)temp;
        }
        private void SavenumUD_T0H()
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }
            int RZ_T0L = (int)numUD_T0L.Value;

            // The zero-code high count is stored, not T0L: the cycle is recomputed from the combo
            // index, then T0L is subtracted from it.
            _scanBdProperty.DclkUnitCycle = (byte)(16 + 4 * (12 - comboBox_ShiftClock.SelectedIndex));
            int temp = _scanBdProperty.DclkUnitCycle - RZ_T0L;
            (_scanBdProperty.ChipPropey as ChipDP3230RGBVExtendProperty).RZ_T0H = (UInt16)temp;
        }
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();

        }
        private void numUD_T1H_ValueChanged(object sender, EventArgs e)
        {
            SavenumUD_T1H();
            UpdateCapability();
        }

        private void numUD_T0H_ValueChanged(object sender, EventArgs e)
        {
            SavenumUD_T0H();
            UpdateCapability();
        }
    }
}
