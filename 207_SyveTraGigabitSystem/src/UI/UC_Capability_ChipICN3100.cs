/*
 * Provides a WinForms panel, exported through MEF as a UC_Capability_Base, that edits the
 * shift-clock rate and the T1/T0 pulse widths stored in a ScanBoardProperty's chip property, and
 * shows the gray depth and the matching nanosecond timings. Callers assign ScanBdProperty and
 * SenderProperty. Each setter reloads the controls from the board data through UpdateParameters,
 * then recomputes the capability and raises CapValueChanged. User edits flow the other way:
 * control events write clock and timing fields into the board property, then refresh the labels
 * and the capability. The _bInitControl flag is shared by both directions so that controls filled
 * by code do not write their values back.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipICN3100 : UC_Capability_Base, ICapabilityUserControl
    {
        ClockAndPhaseValue _clkAndPhase; 
        /// <summary>
        /// 扫描板数据
        /// </summary>
        private ChipICN3100Info _chipInfo = null;
        /// <summary>
        /// Returns the capability object held by _chipInfo, which UpdateCapability refreshes from
        /// the current board and sender data.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        #region < 3001 >
        
        /// <summary>
        /// Set to true while code fills controls, so that the ValueChanged and SelectedIndexChanged
        /// handlers skip the Save methods and do not feed display values back into the board
        /// property.
        /// </summary>
        private bool _bInitControl = false;

        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// ScanBdProperty has to be assigned before SenderProperty, because the UpdateParameters
        /// chain reads the chip property of _scanBdProperty without a null check in several steps.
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
        /// <summary>
        /// Static, so every instance shares one list. InitClockControl clears and rebuilds it. Each
        /// entry maps a combo index (Value) to its rate (UIValue): 400, 600 and so on up to 1800.
        /// In custom-rate mode the list is left empty.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// 发送卡数据
        /// </summary>
       private SenderProperty _senderProperty = null;
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>
        /// Raised only by UpdateCapability, and only when both the board and the sender properties
        /// are set.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        public UC_Capability_ChipICN3100()
        {
            InitializeComponent();
            this.ChipType = new ChipType(257);
            _chipInfo = new ChipICN3100Info();
        }


        private void UC_Capability_DriverChip3001_Load(object sender, EventArgs e)
        {
            
        }
        #region ICN3100
        /// <summary>
        /// Number of clock units in one bit period; 125000 / 800 = 156, which is the 800 preset.
        /// Every timing below counts in these units, and each unit is shown as 8 ns.
        /// </summary>
        private int _myclkUnitCycle = 156;
        /// <summary>
        /// Shows either the preset combo or the free-rate spinner, never both, in the same screen
        /// position.
        /// </summary>
        void MyCheckboxVisible(bool myVisible)
        {
            comboBox_ShiftClock.Visible = !myVisible;
            numericUpDown_myShiftClock.Visible = myVisible;
        }

        protected Hashtable _hsTable = null;
        /// <summary>
        /// Runs on Click rather than CheckedChanged, so setting Checked from code does not come
        /// here. Both branches go back to 800 (combo index 2 is 400 + 2 * 200), which matches the
        /// cycle of 156 written just above.
        /// </summary>
        private void checkBox_myBTL_Click(object sender, EventArgs e)
        {
            MyCheckboxVisible(checkBox_myBTL.Checked);
            this._scanBdProperty.DclkUnitCycle = 156;
            this._scanBdProperty.GCLKRate = 0;
            //修改默认波特率
            if (checkBox_myBTL.Checked)
            {
                numericUpDown_myShiftClock.Value = 800;
            }
            else
            { comboBox_ShiftClock.SelectedIndex = 2; }
            SaveShiftClock();
            UpdateSignalPeriod();
            UpdateSignalValue();
            UpdateSignalValueCompany();
            UpdateCapability();
        }

        private void numericUpDown_myShiftClock_ValueChanged(object sender, EventArgs e)
        {
            // Integer division turns the rate into a unit count. For example, 1000 gives 125 and
            // 400 gives 312. The spinner range of 400 to 1800 keeps the divisor nonzero.
            _myclkUnitCycle = 125000 / (int)(this.numericUpDown_myShiftClock.Value);
            // Counts above 255 do not fit the byte field, so 255 is subtracted and GCLKRate 128
            // marks the offset. For example, 312 is stored as 57 with flag 128. UpdateShiftClock
            // and InitClockControl add the 255 back.
            if (_myclkUnitCycle > 255)
            {
                this._scanBdProperty.DclkUnitCycle = (byte)(_myclkUnitCycle - 255);
                this._scanBdProperty.GCLKRate = 128;
            }
            else
            {
                this._scanBdProperty.DclkUnitCycle = (byte)_myclkUnitCycle;
                this._scanBdProperty.GCLKRate = 0;
            }
            UpdateSignalPeriod();
            UpdateSignalValue();
            UpdateSignalValueCompany();
            UpdateCapability();
        }

        /// <summary>
        /// Order matters here. InitClockControl rebuilds the preset list before UpdateShiftClock
        /// searches it, and UpdateShiftClock sets _myclkUnitCycle before the period and timing
        /// refreshes use it.
        /// </summary>
        public virtual void UpdateParameters()
        {
            if (_scanBdProperty != null)
            {
                if (this._scanBdProperty.GrayDepth == 16)
                {
                    this.comboBox_GrayLevel.Text = "15";
                }
                else
                {
                    this.comboBox_GrayLevel.Text = GrayScaleToString(this._scanBdProperty.GrayDepth);
                }
            }
            MyCheckboxVisible(this.checkBox_myBTL.Checked);
            
            
            InitClockControl();
            UpdateShiftClock();
            UpdateSignalPeriod();
            UpdateSignalValue();
            UpdateSignalValueCompany();
        }
        /// <summary>
        /// The shift clock is saved first, because SavenumUD_T0H derives its stored value from the
        /// _myclkUnitCycle that SaveShiftClock updates.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SavenumUD_T1H();
            SavenumUD_T0H();
            
        }

        private void numUD_T0H_ValueChanged(object sender, EventArgs e)
        {
            SavenumUD_T0H();
        }

        private void numUD_T1H_ValueChanged(object sender, EventArgs e)
        {
            SavenumUD_T1H();
        }

        /// <summary>
        /// 根据当前板卡是不是18位模式更新灰度描述
        /// </summary>
        public void Updata18BitModel()
        {
            this.UpdateGrayConrol();
        }
        /// <summary>
        /// 刷新灰度描述
        /// </summary>
        private void UpdateGrayConrol()
        {
            if (_scanBdProperty != null)
            {
                if (this._scanBdProperty.GrayDepth == 16)
                {
                    this.comboBox_GrayLevel.Text = "15";
                }
                else
                {
                    this.comboBox_GrayLevel.Text = GrayScaleToString(this._scanBdProperty.GrayDepth);
                }
            }
        }
        /// <summary>
        /// 索引转成bit
        /// </summary>
        private string GrayScaleToString(int grayScale)
        {
            // A depth of 16 is shown as "15" by the callers, so it never reaches this method. Any
            // other depth gets 2 added in 18-bit mode; for example, 14 becomes "16Bit".
            string _Bit = "Bit";
            string str = string.Empty;
            if (_scanBdProperty.Enable18BitModel)
            {
                grayScale += 2;
            }
            str = grayScale.ToString();
            str += _Bit;
            return str;
        }
        #endregion

        #region < Functions & Methods >
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// Does nothing until both properties are present. It then pushes the board data and the
        /// sender field rate into the capability and notifies listeners.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }
        #region ICN3100
        void UpdateSignalPeriod()
        {
            // Both periods are the full unit count times 8 ns; for example, 156 units give 1248
            // ns.
            this.label_T1T.Text = (this._myclkUnitCycle * 8).ToString() + " ns";
            this.label_T0T.Text = (this._myclkUnitCycle * 8).ToString() + " ns";
        }
        void UpdateSignalValueRange()
        {
            this._bInitControl = true;
            numUD_T0H.Maximum = this._myclkUnitCycle - 1;
            numUD_T0H.Minimum = (int)(this._myclkUnitCycle / (double)2) + 1;;

            numUD_T1H.Maximum = this._myclkUnitCycle - 1;
            numUD_T1H.Minimum = (int)(this._myclkUnitCycle / (double)2) + 1;

            int iT1H = ((this._scanBdProperty.ChipPropey) as ChipICN3100RGBVExtendProperty).ICN3100_T1L;
            int iT0H = this._myclkUnitCycle - ((this._scanBdProperty.ChipPropey) as ChipICN3100RGBVExtendProperty).ICN3100_T0L;

            if (iT1H > numUD_T1H.Maximum)
            {
                iT1H = (int)numUD_T1H.Maximum;
            }

            if (iT1H < numUD_T1H.Minimum)
            {
                iT1H = (int)numUD_T1H.Minimum;
            }

            if (iT0H > numUD_T0H.Maximum)
            {
                iT0H = (int)numUD_T0H.Maximum;
            }

            if (iT0H < numUD_T0H.Minimum)
            {
                iT0H = (int)numUD_T0H.Minimum;
            }

            ((this._scanBdProperty.ChipPropey) as ChipICN3100RGBVExtendProperty).ICN3100_T1L = (ushort)(iT1H);
            ((this._scanBdProperty.ChipPropey) as ChipICN3100RGBVExtendProperty).ICN3100_T0L = (ushort)(this._myclkUnitCycle - (iT0H));

            this._bInitControl = false;
        }
        void UpdateSignalValueCompany()
        {
            // The T0H spinner holds the cycle minus the stored ICN3100_T0L, and the T1H spinner
            // holds ICN3100_T1L directly. This method does not set _bInitControl, so a value
            // changed by clamping fires ValueChanged, and the Save handler writes the clamped
            // value back into the chip property.
            SetNumericUpDownControlValue(numUD_T0H, this._myclkUnitCycle - ((this._scanBdProperty.ChipPropey) as ChipICN3100RGBVExtendProperty).ICN3100_T0L);
            SetNumericUpDownControlValue(numUD_T1H, ((this._scanBdProperty.ChipPropey) as ChipICN3100RGBVExtendProperty).ICN3100_T1L);
            // With a cycle of 156 and T1H at 100, T1H shows 800 ns and T1L shows (156 - 100) * 8 =
            // 448 ns. The T0 labels use numUD_T0H the other way round: its value times 8 is shown
            // as T0L.
            this.label_T1H.Text = "* 8 = " + ((int)(numUD_T1H.Value) * 8).ToString() + " ns";
            this.label_T1L.Text = "* 8 = " + ((this._myclkUnitCycle - (int)(numUD_T1H.Value)) * 8).ToString() + " ns";
            this.label_T0H.Text = "* 8 = " + ((this._myclkUnitCycle - (int)(numUD_T0H.Value)) * 8).ToString() + " ns";
            this.label_T0L.Text = "* 8 = " + ((int)(numUD_T0H.Value) * 8).ToString() + " ns";
        }

        /// <summary>
        /// Controls other than NumericUpDown are ignored. The value is clamped into the control's
        /// Minimum to Maximum range before it is assigned, so the assignment never goes out of
        /// range.
        /// </summary>
        public void SetNumericUpDownControlValue(System.Windows.Forms.Control ctrl, int realValue)
        {
            if (ctrl is System.Windows.Forms.NumericUpDown)
            {
                System.Windows.Forms.NumericUpDown entrl = (System.Windows.Forms.NumericUpDown)ctrl;
                int min = (int)entrl.Minimum;
                int max = (int)entrl.Maximum;
                if (realValue < min)
                {
                    entrl.Value = min;
                }
                else if (realValue > max)
                {
                    entrl.Value = max;
                }
                else
                {
                    entrl.Value = realValue;
                }
                entrl.Text = entrl.Value.ToString();
            }
        }
        void UpdateSignalValue()
        {
            // The guard keeps the Save handlers from running while both spinners are loaded from
            // the chip property. The read-only low-time boxes then show the cycle minus each
            // spinner value.
            this._bInitControl = true;
            numUD_T1H.Value = ((this._scanBdProperty.ChipPropey) as ChipICN3100RGBVExtendProperty).ICN3100_T1L;
            numUD_T0H.Value = this._myclkUnitCycle - ((this._scanBdProperty.ChipPropey) as ChipICN3100RGBVExtendProperty).ICN3100_T0L;

            comboBox_T1L.Text = (_myclkUnitCycle - (int)(numUD_T1H.Value)).ToString();
            comboBox_T0L.Text = (_myclkUnitCycle - (int)(numUD_T0H.Value)).ToString();

            this._bInitControl = false;
        }

        /// <summary>
        /// Returns early with no board data. Clearing the combo resets its selection, and the
        /// SelectedIndex check in SaveShiftClock keeps that from storing anything.
        /// </summary>
        void InitClockControl()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            comboBox_ShiftClock.Items.Clear();
            stc_ShiftClockUnitCycle.Clear();
            int f, c;
            if (this.checkBox_myBTL.Checked == false)
            {
                ShiftClockMapTable eTableItem;
                for (int i = 0; i < 8; i++)
                {
                    // Builds eight presets, from 400 up to 1800 in steps of 200. Each combo index
                    // equals the entry's Value.
                    c = 400 + 200 * i;
                    string str = c.ToString("f0");
                    eTableItem = new ShiftClockMapTable();
                    comboBox_ShiftClock.Items.Add(str);
                    eTableItem.Value = (byte)(i);
                    eTableItem.UIValue = float.Parse(str);
                    stc_ShiftClockUnitCycle.Add(eTableItem);
                }
            }
            else
            {
                // Custom mode rebuilds the full unit count from the split byte fields and shows
                // its rate. This assignment is not guarded, so the spinner's ValueChanged handler
                // runs and writes the clock fields again.
                if (this._scanBdProperty.GCLKRate == 128)
                {
                    f = this._scanBdProperty.DclkUnitCycle + 255;
                }
                else
                {
                    f = this._scanBdProperty.DclkUnitCycle;
                }
                this.numericUpDown_myShiftClock.Value = 125000 / f;

            }
        }

        void UpdateShiftClock()
        {
            this._bInitControl = true;
            if (_scanBdProperty != null)
            {
                // Rejoins the split count: DclkUnitCycle 57 with GCLKRate 128 gives 312.
                this._myclkUnitCycle = this._scanBdProperty.DclkUnitCycle;
                if (this._scanBdProperty.GCLKRate == 128)
                {
                    this._myclkUnitCycle = this._scanBdProperty.DclkUnitCycle + 255;
                }
                if (this.checkBox_myBTL.Checked == false)
                {
                    bool VFind = false;
                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        // The rate is recomputed from each entry's index and compared in integer
                        // units. For example, 312 matches index 0, because 125000 / 400 = 312.
                        if (125000 / (stc_ShiftClockUnitCycle[i].Value * 200 + 400) == this._myclkUnitCycle)
                        {
                            comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f0");
                            comboBox_ShiftClock.SelectedIndex = stc_ShiftClockUnitCycle[i].Value;
                            VFind = true;
                            break;
                        }
                    }
                    // When no preset gives the stored count, the text is set to the rate derived
                    // from that count.
                    if (!VFind)
                    {
                        int g = 125000 / this._myclkUnitCycle;
                        comboBox_ShiftClock.Text = g.ToString("f0");
                    }
                }
                else
                {
                    this.numericUpDown_myShiftClock.Value = 125000 / this._myclkUnitCycle;
                }
            }

            this._bInitControl = false;
        }
        #endregion
        void SaveShiftClock()
        {
            // Code that fills controls sets _bInitControl, so a selection made by code does not
            // overwrite the stored clock.
            if (!this._bInitControl)
            {
                // With no preset selected there is no rate to save, so the stored cycle is left
                // unchanged. Custom mode takes its rate from the spinner instead.
                if (!this.checkBox_myBTL.Checked && this.comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }

                if (_scanBdProperty != null)
                {
                    int myClock;
                    if (this.checkBox_myBTL.Checked == false)
                    {
                        int TableIndex = this.comboBox_ShiftClock.SelectedIndex;
                        // For example, index 2 gives 125000 / 800 = 156 units.
                        myClock = 125000 / (400 + (TableIndex) * 200);
                    }
                    else
                    {
                        myClock = 125000 / (int)this.numericUpDown_myShiftClock.Value;
                    }
                    _myclkUnitCycle = myClock;
                    // Same byte split as in the spinner handler. ICN3100_T afterwards receives the
                    // unsplit count.
                    if (_myclkUnitCycle > 255)
                    {
                        this._scanBdProperty.DclkUnitCycle = (byte)(_myclkUnitCycle - 255);
                        this._scanBdProperty.GCLKRate = 128;
                    }
                    else
                    {
                        this._scanBdProperty.DclkUnitCycle = (byte)_myclkUnitCycle;
                        this._scanBdProperty.GCLKRate = 0;
                    }
                }

                ((this._scanBdProperty.ChipPropey) as ChipICN3100RGBVExtendProperty).ICN3100_T = (ushort)_myclkUnitCycle;
                
            }
        }
        void SavenumUD_T1H()
        {
            if (!this._bInitControl)
            {
                if (_scanBdProperty == null)
                {
                    return;
                }
                // The T1H spinner value is stored unchanged in ICN3100_T1L; the T1L box shows the
                // cycle minus that value.
                int currentValue = (int)this.numUD_T1H.Value;
                ((this._scanBdProperty.ChipPropey) as ChipICN3100RGBVExtendProperty).ICN3100_T1L = (ushort)(currentValue);
                this.comboBox_T1L.Text = (_myclkUnitCycle - (int)(numUD_T1H.Value)).ToString();
                UpdateSignalValueCompany();
            }
        }
        void SavenumUD_T0H()
        {
            if (!this._bInitControl)
            {
                if (_scanBdProperty == null)
                {
                    return;
                }
                // Stores the complement. With a cycle of 156, a spinner value of 100 stores 56 in
                // ICN3100_T0L, and the T0L box shows 56.
                int currentValue = (int)this.numUD_T0H.Value;
                ((this._scanBdProperty.ChipPropey) as ChipICN3100RGBVExtendProperty).ICN3100_T0L = (ushort)(this._myclkUnitCycle - (currentValue));
                this.comboBox_T0L.Text = (_myclkUnitCycle - (int)(numUD_T0H.Value)).ToString();
                UpdateSignalValueCompany();
            }
        }
        /// <summary>
        /// A preset change saves the new cycle first, so that the period, the spinners and the
        /// labels are all recomputed from it before the capability is refreshed.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateSignalPeriod();
            UpdateSignalValue();
            UpdateSignalValueCompany();
            UpdateCapability();
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }

        /// <summary>
        /// Forwards the interface property to the base class's IsUseDSignal.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal { get => base.IsUseDSignal; set => base.IsUseDSignal = value; }
        #endregion
        #endregion

        #region < Component Designer >
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.ComboBox comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock3001;
        private System.Windows.Forms.Label label_GrayDepth;
        private System.Windows.Forms.Label label_BPS;
        private System.Windows.Forms.TextBox comboBox_GrayLevel;
        private System.Windows.Forms.Label label_T1;
        private System.Windows.Forms.Label label_T0;
        private System.Windows.Forms.Label label_T1T;
        private System.Windows.Forms.Label label_T0T;
        private System.Windows.Forms.Label label_TH1;
        private System.Windows.Forms.Label label_TL1;
        private System.Windows.Forms.Label label_TH0;
        private System.Windows.Forms.Label label_TL0;
        private System.Windows.Forms.NumericUpDown numUD_T1H;
        private System.Windows.Forms.NumericUpDown numUD_T0H;
        private System.Windows.Forms.Label label_T1H;
        private System.Windows.Forms.Label label_T1L;
        private System.Windows.Forms.Label label_T0H;
        private System.Windows.Forms.Label label_T0L;
        private System.Windows.Forms.TextBox comboBox_T0L;
        private System.Windows.Forms.TextBox comboBox_T1L;
        private System.Windows.Forms.CheckBox checkBox_myBTL;
        private System.Windows.Forms.NumericUpDown numericUpDown_myShiftClock;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The timing spinners are limited to 1 to 255 and the custom-rate spinner to 400 to 1800,
        /// the same span as the presets. The checkbox is wired to Click, and the other inputs to
        /// their value events.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_BPS = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new System.Windows.Forms.ComboBox();
            this.label_ShiftClock3001 = new System.Windows.Forms.Label();
            this.label_GrayDepth = new System.Windows.Forms.Label();
            this.comboBox_GrayLevel = new System.Windows.Forms.TextBox();
            this.label_T1 = new System.Windows.Forms.Label();
            this.label_T0 = new System.Windows.Forms.Label();
            this.label_T1T = new System.Windows.Forms.Label();
            this.label_T0T = new System.Windows.Forms.Label();
            this.label_TH1 = new System.Windows.Forms.Label();
            this.label_TL1 = new System.Windows.Forms.Label();
            this.label_TH0 = new System.Windows.Forms.Label();
            this.label_TL0 = new System.Windows.Forms.Label();
            this.numUD_T1H = new System.Windows.Forms.NumericUpDown();
            this.numUD_T0H = new System.Windows.Forms.NumericUpDown();
            this.label_T1H = new System.Windows.Forms.Label();
            this.label_T1L = new System.Windows.Forms.Label();
            this.label_T0H = new System.Windows.Forms.Label();
            this.label_T0L = new System.Windows.Forms.Label();
            this.comboBox_T0L = new System.Windows.Forms.TextBox();
            this.comboBox_T1L = new System.Windows.Forms.TextBox();
            this.checkBox_myBTL = new System.Windows.Forms.CheckBox();
            this.numericUpDown_myShiftClock = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_T1H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_T0H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_myShiftClock)).BeginInit();
            this.SuspendLayout();
            // 
            // label_BPS
            // 
            this.label_BPS.AutoEllipsis = true;
            this.label_BPS.Location = new System.Drawing.Point(198, 50);
            this.label_BPS.Name = "label_BPS";
            this.label_BPS.Size = new System.Drawing.Size(59, 20);
            this.label_BPS.TabIndex = 146;
            this.label_BPS.Text = "Kbps";
            this.label_BPS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(98, 49);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(83, 20);
            this.comboBox_ShiftClock.TabIndex = 133;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock3001
            // 
            this.label_ShiftClock3001.AutoEllipsis = true;
            this.label_ShiftClock3001.Location = new System.Drawing.Point(19, 50);
            this.label_ShiftClock3001.Name = "label_ShiftClock3001";
            this.label_ShiftClock3001.Size = new System.Drawing.Size(71, 20);
            this.label_ShiftClock3001.TabIndex = 140;
            this.label_ShiftClock3001.Text = "波特率:";
            this.label_ShiftClock3001.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayDepth
            // 
            this.label_GrayDepth.AutoEllipsis = true;
            this.label_GrayDepth.Location = new System.Drawing.Point(19, 17);
            this.label_GrayDepth.Name = "label_GrayDepth";
            this.label_GrayDepth.Size = new System.Drawing.Size(73, 20);
            this.label_GrayDepth.TabIndex = 139;
            this.label_GrayDepth.Text = "灰度级数:";
            this.label_GrayDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GrayLevel
            // 
            this.comboBox_GrayLevel.Enabled = false;
            this.comboBox_GrayLevel.Location = new System.Drawing.Point(98, 17);
            this.comboBox_GrayLevel.Name = "comboBox_GrayLevel";
            this.comboBox_GrayLevel.ReadOnly = true;
            this.comboBox_GrayLevel.Size = new System.Drawing.Size(83, 21);
            this.comboBox_GrayLevel.TabIndex = 371;
            // 
            // label_T1
            // 
            this.label_T1.AutoEllipsis = true;
            this.label_T1.Location = new System.Drawing.Point(293, 17);
            this.label_T1.Name = "label_T1";
            this.label_T1.Size = new System.Drawing.Size(84, 20);
            this.label_T1.TabIndex = 374;
            this.label_T1.Text = "一码周期:";
            this.label_T1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0
            // 
            this.label_T0.AutoEllipsis = true;
            this.label_T0.Location = new System.Drawing.Point(293, 110);
            this.label_T0.Name = "label_T0";
            this.label_T0.Size = new System.Drawing.Size(84, 20);
            this.label_T0.TabIndex = 375;
            this.label_T0.Text = "零码周期:";
            this.label_T0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1T
            // 
            this.label_T1T.AutoEllipsis = true;
            this.label_T1T.Location = new System.Drawing.Point(383, 17);
            this.label_T1T.Name = "label_T1T";
            this.label_T1T.Size = new System.Drawing.Size(83, 20);
            this.label_T1T.TabIndex = 376;
            this.label_T1T.Text = "xx ns";
            // 
            // label_T0T
            // 
            this.label_T0T.AutoEllipsis = true;
            this.label_T0T.Location = new System.Drawing.Point(383, 112);
            this.label_T0T.Name = "label_T0T";
            this.label_T0T.Size = new System.Drawing.Size(83, 20);
            this.label_T0T.TabIndex = 377;
            this.label_T0T.Text = "xx ns";
            this.label_T0T.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TH1
            // 
            this.label_TH1.AutoEllipsis = true;
            this.label_TH1.Location = new System.Drawing.Point(293, 48);
            this.label_TH1.Name = "label_TH1";
            this.label_TH1.Size = new System.Drawing.Size(84, 20);
            this.label_TH1.TabIndex = 378;
            this.label_TH1.Text = "T1H:";
            this.label_TH1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TL1
            // 
            this.label_TL1.AutoEllipsis = true;
            this.label_TL1.Location = new System.Drawing.Point(293, 79);
            this.label_TL1.Name = "label_TL1";
            this.label_TL1.Size = new System.Drawing.Size(84, 20);
            this.label_TL1.TabIndex = 379;
            this.label_TL1.Text = "T1L:";
            this.label_TL1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TH0
            // 
            this.label_TH0.AutoEllipsis = true;
            this.label_TH0.Location = new System.Drawing.Point(293, 141);
            this.label_TH0.Name = "label_TH0";
            this.label_TH0.Size = new System.Drawing.Size(84, 20);
            this.label_TH0.TabIndex = 380;
            this.label_TH0.Text = "T0H:";
            this.label_TH0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TL0
            // 
            this.label_TL0.AutoEllipsis = true;
            this.label_TL0.Location = new System.Drawing.Point(293, 172);
            this.label_TL0.Name = "label_TL0";
            this.label_TL0.Size = new System.Drawing.Size(84, 20);
            this.label_TL0.TabIndex = 381;
            this.label_TL0.Text = "T0L:";
            this.label_TL0.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_T1H
            // 
            this.numUD_T1H.Location = new System.Drawing.Point(383, 48);
            this.numUD_T1H.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numUD_T1H.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_T1H.Name = "numUD_T1H";
            this.numUD_T1H.Size = new System.Drawing.Size(83, 21);
            this.numUD_T1H.TabIndex = 391;
            this.numUD_T1H.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_T1H.ValueChanged += new System.EventHandler(this.numUD_T1H_ValueChanged);
            // 
            // numUD_T0H
            // 
            this.numUD_T0H.Location = new System.Drawing.Point(383, 172);
            this.numUD_T0H.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numUD_T0H.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_T0H.Name = "numUD_T0H";
            this.numUD_T0H.Size = new System.Drawing.Size(83, 21);
            this.numUD_T0H.TabIndex = 393;
            this.numUD_T0H.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.numUD_T0H.ValueChanged += new System.EventHandler(this.numUD_T0H_ValueChanged);
            // 
            // label_T1H
            // 
            this.label_T1H.AutoEllipsis = true;
            this.label_T1H.Location = new System.Drawing.Point(479, 48);
            this.label_T1H.Name = "label_T1H";
            this.label_T1H.Size = new System.Drawing.Size(86, 21);
            this.label_T1H.TabIndex = 395;
            this.label_T1H.Text = "* 8 = xxx";
            this.label_T1H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1L
            // 
            this.label_T1L.AutoEllipsis = true;
            this.label_T1L.Location = new System.Drawing.Point(479, 78);
            this.label_T1L.Name = "label_T1L";
            this.label_T1L.Size = new System.Drawing.Size(86, 23);
            this.label_T1L.TabIndex = 396;
            this.label_T1L.Text = "* 8 = xxx";
            this.label_T1L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0H
            // 
            this.label_T0H.AutoEllipsis = true;
            this.label_T0H.Location = new System.Drawing.Point(479, 142);
            this.label_T0H.Name = "label_T0H";
            this.label_T0H.Size = new System.Drawing.Size(86, 19);
            this.label_T0H.TabIndex = 397;
            this.label_T0H.Text = "* 8 = xxx";
            this.label_T0H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0L
            // 
            this.label_T0L.AutoEllipsis = true;
            this.label_T0L.Location = new System.Drawing.Point(479, 173);
            this.label_T0L.Name = "label_T0L";
            this.label_T0L.Size = new System.Drawing.Size(86, 19);
            this.label_T0L.TabIndex = 398;
            this.label_T0L.Text = "* 8 = xxx";
            this.label_T0L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_T0L
            // 
            this.comboBox_T0L.Enabled = false;
            this.comboBox_T0L.Location = new System.Drawing.Point(383, 141);
            this.comboBox_T0L.Name = "comboBox_T0L";
            this.comboBox_T0L.ReadOnly = true;
            this.comboBox_T0L.Size = new System.Drawing.Size(83, 21);
            this.comboBox_T0L.TabIndex = 399;
            // 
            // comboBox_T1L
            // 
            this.comboBox_T1L.Enabled = false;
            this.comboBox_T1L.Location = new System.Drawing.Point(383, 79);
            this.comboBox_T1L.Name = "comboBox_T1L";
            this.comboBox_T1L.ReadOnly = true;
            this.comboBox_T1L.Size = new System.Drawing.Size(83, 21);
            this.comboBox_T1L.TabIndex = 400;
            // 
            // checkBox_myBTL
            // 
            this.checkBox_myBTL.AutoEllipsis = true;
            this.checkBox_myBTL.Location = new System.Drawing.Point(21, 84);
            this.checkBox_myBTL.Name = "checkBox_myBTL";
            this.checkBox_myBTL.Size = new System.Drawing.Size(160, 16);
            this.checkBox_myBTL.TabIndex = 401;
            this.checkBox_myBTL.Text = "开启自定义波特率";
            this.checkBox_myBTL.UseVisualStyleBackColor = true;
            this.checkBox_myBTL.Click += new System.EventHandler(this.checkBox_myBTL_Click);
            // 
            // numericUpDown_myShiftClock
            // 
            this.numericUpDown_myShiftClock.Location = new System.Drawing.Point(98, 48);
            this.numericUpDown_myShiftClock.Maximum = new decimal(new int[] { 1800, 0, 0, 0 });
            this.numericUpDown_myShiftClock.Minimum = new decimal(new int[] { 400, 0, 0, 0 });
            this.numericUpDown_myShiftClock.Name = "numericUpDown_myShiftClock";
            this.numericUpDown_myShiftClock.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_myShiftClock.TabIndex = 402;
            this.numericUpDown_myShiftClock.Value = new decimal(new int[] { 400, 0, 0, 0 });
            this.numericUpDown_myShiftClock.ValueChanged += new System.EventHandler(this.numericUpDown_myShiftClock_ValueChanged);
            // 
            // UC_Capability_ChipICN3100
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.checkBox_myBTL);
            this.Controls.Add(this.comboBox_T1L);
            this.Controls.Add(this.comboBox_T0L);
            this.Controls.Add(this.label_T0L);
            this.Controls.Add(this.label_T0H);
            this.Controls.Add(this.label_T1L);
            this.Controls.Add(this.label_T1H);
            this.Controls.Add(this.numUD_T0H);
            this.Controls.Add(this.numUD_T1H);
            this.Controls.Add(this.label_TL0);
            this.Controls.Add(this.label_TH0);
            this.Controls.Add(this.label_TL1);
            this.Controls.Add(this.label_TH1);
            this.Controls.Add(this.label_T0T);
            this.Controls.Add(this.label_T1T);
            this.Controls.Add(this.label_T0);
            this.Controls.Add(this.label_T1);
            this.Controls.Add(this.comboBox_GrayLevel);
            this.Controls.Add(this.label_BPS);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock3001);
            this.Controls.Add(this.label_GrayDepth);
            this.Controls.Add(this.numericUpDown_myShiftClock);
            this.Name = "UC_Capability_ChipICN3100";
            this.Size = new System.Drawing.Size(579, 208);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip3001_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_T1H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_T0H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_myShiftClock)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
