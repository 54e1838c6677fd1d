/*
 * Hosts the DM413 DCLK settings in a WinForms control: a frequency list built from unit cycles 32
 * down to 4, a phase list sized by the current unit cycle, and a 25/50/75 duty ratio. Assigning
 * ScanBdProperty or SenderProperty rebuilds all three lists. Once both properties are set, it also
 * recalculates the chip's scanner capability and raises CapValueChanged. Selection handlers write
 * each choice into the ScanBoardProperty and then recalculate. While lists are being rebuilt,
 * _bInitControl is true so that the Save methods ignore the selection events the rebuild causes.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using System.Collections.Generic;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// The MEF Export lets a composition container collect this control among UC_Capability_Base
    /// implementations.
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipDM413 : UC_Capability_Base, ICapabilityUserControl
    {
        #region Field
        
        
        /// <summary>
        /// True only while a list is being rebuilt. The Save methods check it so that programmatic
        /// selection changes are not written back into the board property.
        /// </summary>
        private bool _bInitControl = false;
        private ChipDataClass.ChipDM413Info _chipInfo = null;
        private Common.ScanBoardProperty _scanBdProp = null;
        private SenderProperty _senderProperty = null;
        public event EventHandler CapValueChanged = null;
        /// <summary>
        /// Static, so every instance shares one table. Each InitDclkClockControl call clears and
        /// refills it, mapping each frequency text to its unit cycle.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static int NGray = 1024;


        private ClockAndPhaseValue _clkAndPhase;
        private Label label_MHZ42;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private Label label_Phase42;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private Label label_ShiftClock42;
        private Label label_OccupyDM413;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        #endregion

        #region UI property
        /// <summary>
        /// Setter only. Each assignment rebuilds the lists and recalculates, and UpdateParameters
        /// already calls UpdateCapability, so the capability is computed twice per assignment.
        /// </summary>
        public Common.ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProp = value;
                // 刷新UI，通过或隐藏对应的UI元素
                UpdateParameters();
                UpdateCapability();
            }
        }
        #endregion
        /// <summary>DCLK时钟/相位</summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // Only stores the value; nothing is refreshed until UpdateParameters runs again.
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary> 场同步输出带宽 </summary>
        public SenderProperty SenderProperty
        {
            // Behaves like ScanBdProperty: the capability is computed only when both properties
            // have been assigned.
            set
            {
                _senderProperty = value;
                // 刷新UI，通过或隐藏对应的UI元素
                UpdateParameters();
                UpdateCapability();
            }
        }

        /// <summary>检查相关参数是否非法</summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>芯片的功能属性值获取方法</summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        #region UI method

        public UC_Capability_ChipDM413()
        {
            InitializeComponent();

            // The control keeps its own ChipDM413Info, so ScanBdCapability returns the object that
            // UpdateCapability refreshes.
            _chipInfo = new ChipDM413Info();
            // 必须设置字段Chiptype 信息
            this.ChipType = ChipType.DM413;
        }
        /// <summary>
        /// 刷新UI
        /// </summary>
        public virtual void UpdateParameters()
        {
            // 翻滚频率
            InitDclkClockControl();
            // The order matters: the phase list is sized from the current DclkUnitCycle, and
            // UpdateShiftClock looks up the static table that InitDclkClockControl has just
            // refilled.
            InitDclkPhaseControl();
            InitOccupyControl();
            
            UpdateShiftClock();

            // 带宽
            UpdateCapability();

        }
        /// <summary>
        /// 刷新带宽
        /// </summary>
        public void UpdateCapability()
        {
            // Does nothing until both the board property and the sender property are present.
            if (_scanBdProp != null && _senderProperty != null)
            {
                // The sender's FieldRate is passed in as the vsFreq used for the timing
                // calculation.
                this._chipInfo.ScanBdCap.UpdateParameters(this._scanBdProp, this._senderProperty.FieldRate);

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
                Update18BitUI();

            }
        }

        #region 翻滚频率和负载电机
        private void InitDclkClockControl()
        {
            _bInitControl = true;
            if (_scanBdProp != null)
            {
                byte minUnitCycle = 4;
                byte maxUnitCycle = 32;
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                // Walks the unit cycle from 32 down to 4. If two cycles round to the same text,
                // only the first, larger cycle is kept.
                for (int i = maxUnitCycle; i >= minUnitCycle; i--)
                {
                    // 4000 / 32 is integer 125, divided here in float: a cycle of 32 gives "3.9",
                    // 10 gives "12.5" and 4 gives "31.3".
                    float frequency = (4000 / 32) / ((float)i);
                    string frequencyStr = frequency.ToString("f1");
                    if (!this.comboBox_ShiftClock.Items.Contains(frequencyStr))
                    {
                        this.comboBox_ShiftClock.Items.Add(frequencyStr);

                        ShiftClockMapTable shiftClockMapItem = new ShiftClockMapTable();
                        shiftClockMapItem.Value = (byte)i;
                        // UIValue is parsed back from the rounded text, so SaveShiftClock can
                        // later match the combo text exactly.
                        shiftClockMapItem.UIValue = float.Parse(frequencyStr);

                        stc_ShiftClockUnitCycle.Add(shiftClockMapItem);
                    }
                }
            }
            _bInitControl = false;
        }
        private void InitDclkPhaseControl()
        {
            this._bInitControl = true;
            if (this._scanBdProp != null)
            {
                try
                {
                    // 翻滚相位
                    this.comboBox_Phase.Items.Clear();
                    int unitCycle = this._scanBdProp.DclkUnitCycle;
                    // Offers phases 0 up to unitCycle − 1; a cycle of 8 gives 0–7.
                    for (byte i = 0; i < unitCycle; i++)
                    {
                        this.comboBox_Phase.Items.Add(i.ToString());
                    }
                    // A stored phase outside that range throws, and the catch falls back to the
                    // first item.
                    this.comboBox_Phase.SelectedIndex = this._scanBdProp.DclkPhase;
                }
                catch
                {
                    this.comboBox_Phase.SelectedIndex = 0;
                }
            }
            this._bInitControl = false;
        }
        private void InitOccupyControl()
        {
            this._bInitControl = true;
            this.comboBox_Occupy.Items.Clear();
            // Replaces the designer's string items with boxed integers in the same order.
            this.comboBox_Occupy.Items.Add(25);
            this.comboBox_Occupy.Items.Add(50);
            this.comboBox_Occupy.Items.Add(75);

            if (this._scanBdProp != null)
            {
                // Any ratio other than 25 or 75 is shown as 50.
                if (this._scanBdProp.DclkHighRatio == 25)
                {
                    this.comboBox_Occupy.SelectedIndex = 0;
                }
                else if (this._scanBdProp.DclkHighRatio == 75)
                {
                    this.comboBox_Occupy.SelectedIndex = 2;
                }
                else
                {
                    this.comboBox_Occupy.SelectedIndex = 1;
                }

            }
            this._bInitControl = false;
        }

        private void UpdateShiftClock()
        {
            // Zero when there is no board property, which matches no table entry.
            byte unitCycle = this._scanBdProp != null ? this._scanBdProp.DclkUnitCycle : (byte)0;
            int clockMHz = this._clkAndPhase.Clock;// 以发送板为主

            this._bInitControl = true;
            if (this._scanBdProp != null)
            {
                bool isFindUnitCycle = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == unitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        isFindUnitCycle = true;
                        break;
                    }
                }
                // An unknown unit cycle displays 12.5, which is the text for cycle 10.
                if (!isFindUnitCycle)
                {
                    float defaultFrequency = 12.5f;
                    this.comboBox_ShiftClock.Text = defaultFrequency.ToString("f1");
                }
            }
            this._bInitControl = false;
        }
        #endregion

        private void UC_Capability_Chip6033_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The shift clock is saved first because it rebuilds and clamps the phase list. The duty
        /// ratio is saved last because DclkHigh depends on the unit cycle.
        /// </summary>
        public void SaveParameter()
        {
            // 保存翻滚时钟
            SaveShiftClock();
            // 保存翻滚偏移
            SavePhase();
            // DCLK占空比
            SaveOccupy();

        }

        /// <summary>
        /// Each handler saves the new choice into the board property and then recalculates the
        /// capability.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 保存翻滚时钟
            SaveShiftClock();
            UpdateCapability();

        }

        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 保存翻滚偏移
            SavePhase();
            UpdateCapability();

        }

        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateCapability();
        }


        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }
        #region 保存
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    // With nothing selected it returns without touching the validity mark.
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }
                    if (this._scanBdProp != null)
                    {
                        // The text is matched against each UIValue; when nothing matches,
                        // DclkUnitCycle stays unchanged.
                        float uiValue = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == uiValue)
                            {
                                this._scanBdProp.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        // Keeps the previous phase if it still fits. For example, phase 12 under a
                        // new cycle of 8 becomes index 7. Setting the index here runs after
                        // _bInitControl is cleared, so the phase handler fires and recalculates.
                        int select = this.comboBox_Phase.SelectedIndex;
                        this.InitDclkPhaseControl();
                        if (select < 0 || select >= this._scanBdProp.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = select;
                        }
                        this._scanBdProp.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                        // Marks the frequency control valid through the base class; the catch
                        // below marks it invalid and shows the exception message.
                        this.SetParametesValid(SBCapNameType.DclkFrequency, this.comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    this.SetParametesValid(SBCapNameType.DclkFrequency, this.comboBox_ShiftClock, false);
                    Nova.Windows.Forms.CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (this._scanBdProp != null)
                {
                    this._scanBdProp.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                }
            }
        }

        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                if (this._scanBdProp != null)
                {
                    int select = this.comboBox_Occupy.SelectedIndex;
                    if (select == 0)
                    {
                        this._scanBdProp.DclkHighRatio = 25;
                    }
                    else if (select == 1)
                    {
                        this._scanBdProp.DclkHighRatio = 50;
                    }
                    else
                    {
                        this._scanBdProp.DclkHighRatio = 75;
                    }

                    // Integer arithmetic: a cycle of 10 at 75% gives 7, and at 25% gives 2.
                    // DclkHigh is recomputed only here, so a later unit-cycle change keeps the old
                    // value until SaveOccupy runs again.
                    this._scanBdProp.DclkHigh = (byte)(this._scanBdProp.DclkUnitCycle * this._scanBdProp.DclkHighRatio / 100);

                }
            }
        }
        #endregion
       

        /// <summary>
        /// Explicit interface implementation that passes reads and writes through to the base class
        /// property.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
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

        #region Component Designer

        private IContainer components = null;

        /// <summary>
        /// Disposes the designer component container before handing off to the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The occupy items set here are replaced by InitOccupyControl, and Load
        /// is wired to an empty handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.label_OccupyDM413 = new System.Windows.Forms.Label();
            this.label_MHZ42 = new System.Windows.Forms.Label();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase42 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock42 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox_Occupy
            //
            this.comboBox_Occupy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(98, 82);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(95, 20);
            this.comboBox_Occupy.TabIndex = 132;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            // 
            // label_OccupyDM413
            //
            this.label_OccupyDM413.AutoEllipsis = true;
            this.label_OccupyDM413.Location = new System.Drawing.Point(8, 82);
            this.label_OccupyDM413.Name = "label_OccupyDM413";
            this.label_OccupyDM413.Size = new System.Drawing.Size(74, 20);
            this.label_OccupyDM413.TabIndex = 133;
            this.label_OccupyDM413.Text = "DCLK占空比:";
            this.label_OccupyDM413.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MHZ42
            //
            this.label_MHZ42.AutoEllipsis = true;
            this.label_MHZ42.Location = new System.Drawing.Point(205, 40);
            this.label_MHZ42.Name = "label_MHZ42";
            this.label_MHZ42.Size = new System.Drawing.Size(59, 20);
            this.label_MHZ42.TabIndex = 93;
            this.label_MHZ42.Text = "MHz";
            // 
            // comboBox_Phase
            //
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(405, 40);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(95, 20);
            this.comboBox_Phase.TabIndex = 4;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase42
            // 
            this.label_Phase42.AutoEllipsis = true;
            this.label_Phase42.Location = new System.Drawing.Point(289, 40);
            this.label_Phase42.Name = "label_Phase42";
            this.label_Phase42.Size = new System.Drawing.Size(110, 20);
            this.label_Phase42.TabIndex = 89;
            this.label_Phase42.Text = "DCLK相位:";
            this.label_Phase42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            //
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(98, 40);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(95, 20);
            this.comboBox_ShiftClock.TabIndex = 1;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock42
            //
            this.label_ShiftClock42.AutoEllipsis = true;
            this.label_ShiftClock42.Location = new System.Drawing.Point(8, 40);
            this.label_ShiftClock42.Name = "label_ShiftClock42";
            this.label_ShiftClock42.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock42.TabIndex = 85;
            this.label_ShiftClock42.Text = "DCLK频率:";
            this.label_ShiftClock42.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // UC_Capability_ChipDM413
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.comboBox_Occupy);
            this.Controls.Add(this.label_OccupyDM413);
            this.Controls.Add(this.label_MHZ42);
            this.Controls.Add(this.comboBox_Phase);
            this.Controls.Add(this.label_Phase42);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock42);
            this.Name = "UC_Capability_ChipDM413";
            this.Size = new System.Drawing.Size(602, 157);
            this.Load += new System.EventHandler(this.UC_Capability_Chip6033_Load);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
#endregion
