/*
 * Edits the QS2633 chip settings of a scan board in a WinForms user control that is exported
 * through MEF as a UC_Capability_Base. Assigning ScanBdProperty loads the stored values into the
 * controls through the Update* methods. Each control's change event writes its value back through
 * the matching Save* method into the scan board property, or into its ChipPropey cast to
 * ChipQS2633RGBVExtendProperty. UpdateCapability then recomputes the board capability from that
 * property and the sender's field rate and raises CapValueChanged. The _bInitControl flag keeps
 * SaveMisc and SaveShiftClock from writing back while controls are being filled.
 */
using System;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using System.ComponentModel.Composition;

namespace SyveTra.GigabitSystem.UI
{

	/// <summary>
	/// Exported under the base type, so a MEF container that imports UC_Capability_Base can create
	/// this control.
	/// </summary>
	[Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base))]
    public class UC_Capability_ChipQS2633 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Its ScanBdCap is recomputed in UpdateCapability and handed out by ScanBdCapability.
        /// </summary>
        private ChipQS2633Info _chipInfo = null;
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Read by UpdateShiftClock when the stored unit cycle matches no table entry, to show a
        /// frequency computed from its Clock.
        /// </summary>
        private NewChip.ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Raised by UpdateCapability after the capability is recomputed and before the
        /// refresh-rate box is rewritten.
        /// </summary>
        public event EventHandler CapValueChanged = null;
        /// <summary>
        /// Set while controls are filled from the property, so that SaveMisc and SaveShiftClock
        /// return at once. SaveT0, SaveT1 and SaveDataGroupMember do not check it.
        /// </summary>
        private bool _bInitControl = false;

        private System.ComponentModel.IContainer components = null;
        private ComboBox comboBox_ShiftClock;
        private Label label_ShiftClock3001;
        private Label label_BPS;
        private TextBox textBox_RefreshRate;
        private Label label_LEDRefreshRate50;
        private Label label_HZ50;
        private Label label_CurrentGainGrade;
        private NumericUpDown numUD_CurrentGainGrade;
        private Label label_T1;
        private NumericUpDown nud_T1;
        private NumericUpDown nud_T0;
        private Label label_T0;
        private Label label_DataGroupNumber;
        private NumericUpDown nud_AdjustDelay;
        private Label label_AdjustDelay;
        private Nova.Control.ComboBoxWithTooltip comboBox_ModeSelect;
        private Label label_ModeSelect;
        private ComboBox comboBox_DataGroupNumber;
        private Label label_ICNumPerGroupPowerSupply;
        private ComboBox comboBox_ICNumPerGroupPowerSupply;


        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        /// <summary>
        /// Setting this refills every control from the new property; the capability is recomputed
        /// only once SenderProperty is also set.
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
        /// If this is set before ScanBdProperty, it is only stored, because UpdateParameters and
        /// UpdateCapability both return while the scan board property is null.
        /// </summary>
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
        /// Set this before ScanBdProperty so that a fallback frequency in UpdateShiftClock uses the
        /// right clock.
        /// </summary>
        public NewChip.ClockAndPhaseValue ClkAndPhase
        {
            set {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// Delegates to the base IsAllParasValid. This control reports its own checks to the base
        /// through SetParametesValid in SaveT1, SaveShiftClock and UpdateShiftClock.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }

        public int RefershRate
        {
            get;
            set;
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// No property is loaded here; the controls keep their designer defaults until
        /// ScanBdProperty is assigned.
        /// </summary>
        public UC_Capability_ChipQS2633()
        {
            InitializeComponent();
            ChipType = Common.ChipType.QS2633;
            _chipInfo = new ChipQS2633Info();

            AddEventHandlers();

        }

        /// <summary>
        /// InitClockControl must run before UpdateShiftClock, since the latter picks an entry from
        /// the list the former builds.
        /// </summary>
        public virtual void UpdateParameters()
        {
            if (null == this._scanBdProperty) return;

            InitClockControl();

            UpdateShiftClock();

            UpdateMisc();
            UpdateDataGroupMember();
            UpdateT0();
            UpdateT1();

            UpdateCapability();
        }

        /// <summary>
        /// SaveShiftClock runs before SaveT1, so the T1 limit check uses the newly chosen shift
        /// clock.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();

            SaveMisc();
            
            SaveT0();
            SaveT1();
            SaveDataGroupMember();

            UpdateCapability();
        }

        private void UpdateMisc()
        {
            _bInitControl = true;
            // Controls change only when the chip property is the QS2633 type. SelectedIndex throws
            // ArgumentOutOfRangeException if WorkMode is above 7 or the series count is outside 1
            // to 12.
            ChipQS2633RGBVExtendProperty chipProperty = this._scanBdProperty.ChipPropey as ChipQS2633RGBVExtendProperty;
            if (chipProperty != null)
            {
                this.comboBox_ModeSelect.SelectedIndex = chipProperty.WorkMode;
                this.comboBox_ICNumPerGroupPowerSupply.SelectedIndex = chipProperty.SerieConnICNumPerGroupPowerSupply - 1;
                this.SetNumericUpDownControlValue(nud_AdjustDelay, chipProperty.Reg_Delay_Pipes);
                this.SetNumericUpDownControlValue(numUD_CurrentGainGrade, chipProperty.CurrentGrade);
            }
            _bInitControl = false;
        }
        private void SaveMisc()
        {
            if (_bInitControl) return;
            ChipQS2633RGBVExtendProperty chipProperty = this._scanBdProperty.ChipPropey as ChipQS2633RGBVExtendProperty;
            if (chipProperty != null)
            {
                // Mode index n is item n of the mode list, and the series-count index is one less
                // than the count, so the stored range is 1 to 12.
                chipProperty.WorkMode =(byte) this.comboBox_ModeSelect.SelectedIndex;
                chipProperty.SerieConnICNumPerGroupPowerSupply =(byte)( this.comboBox_ICNumPerGroupPowerSupply.SelectedIndex + 1);
                chipProperty.Reg_Delay_Pipes =(byte) this.nud_AdjustDelay.Value;
                chipProperty.CurrentGrade = (byte)this.numUD_CurrentGainGrade.Value;
                // Gray depth follows the PWM width named in the mode list. Modes 1 to 4 give 13,
                // and modes 5 to 7 give 16; for example, mode 5 is the 48-bit fixed-power 16-bit
                // mode. Mode 0 and any value out of range give 10.
                switch (chipProperty.WorkMode)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        _scanBdProperty.GrayDepth = 13;
                        break;
                    case 5:
                    case 6:
                    case 7:
                        _scanBdProperty.GrayDepth = 16;
                        break;
                    case 0:
                    default:
                        _scanBdProperty.GrayDepth = 10;
                        break;
                }
            }
        }

        /// <summary>
        /// Both properties are needed. The refresh rate is RefNumPerVs times FieldRate, truncated:
        /// for example, 16 × 60 gives 960. The box that shows it is hidden in the designer.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (null == this._scanBdProperty || null == this._senderProperty)
                return;

            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty,_senderProperty.FieldRate);

            if (null != CapValueChanged) CapValueChanged(this, new EventArgs());
            //refresh rate
            this.textBox_RefreshRate.Text = ((int)(this._scanBdProperty.RefNumPerVs * this._senderProperty.FieldRate)).ToString();
        }
        /// <summary>
        /// Forwards to the base and returns its result unchanged.
        /// </summary>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            bool result = base.UpdateLanguage(lanFileName, proxyLangFileName);
            return result;
        }

        /// <summary>
        /// The shift-clock handler is wired in InitializeComponent. Each lambda here saves just the
        /// group that its control belongs to.
        /// </summary>
        private void AddEventHandlers()
        {
            this.comboBox_ModeSelect.SelectedIndexChanged+=(s,e)=>SaveMisc();
            this.nud_AdjustDelay.ValueChanged+=(s,e)=>SaveMisc();
            this.numUD_CurrentGainGrade.ValueChanged +=(s,e)=>SaveMisc();
            this.comboBox_ICNumPerGroupPowerSupply.SelectedIndexChanged +=(s,e)=> SaveMisc();
            this.nud_T1.ValueChanged += (s, e) => SaveT1();
            this.nud_T0.ValueChanged += (s, e) => SaveT0();
            this.comboBox_DataGroupNumber.SelectedIndexChanged += (s, e) => SaveDataGroupMember();
        }

        private void SaveT1()
        {
            ChipQS2633RGBVExtendProperty chipProperty = this._scanBdProperty.ChipPropey as ChipQS2633RGBVExtendProperty;
            if (null != chipProperty)
            {
                // The limit is the shift-clock unit cycle, rebuilt as in UpdateShiftClock. For
                // example, 1000 kHz gives 125, so a T1 of 130 is flagged invalid; 400 kHz is
                // stored as 57 with GCLKRate 128, which gives 312.
                int maxT1 = _scanBdProperty.GCLKRate == 128 ? _scanBdProperty.DclkUnitCycle + 255 :
                   _scanBdProperty.DclkUnitCycle;
                // T1 is stored even when it is too large; the validity mark is the only sign of
                // the error.
                chipProperty.T1 = (ushort)this.nud_T1.Value;
                if (chipProperty.T1 > maxT1)
                {
                    SetParametesValid(SBCapNameType.CHANNEL_CURRENT, this.nud_T1, false);
                    return;
                }
                SetParametesValid(SBCapNameType.CHANNEL_CURRENT, this.nud_T1, true);
            }
        }
        private void UpdateT1()
        {
            ChipQS2633RGBVExtendProperty chipProperty = this._scanBdProperty.ChipPropey as ChipQS2633RGBVExtendProperty;
            if (null != chipProperty)
            {
                this.SetNumericUpDownControlValue(this.nud_T1, chipProperty.T1);
            }
        }
        private void SaveT0()
        {
            ChipQS2633RGBVExtendProperty chipProperty = this._scanBdProperty.ChipPropey as ChipQS2633RGBVExtendProperty;
            if (null != chipProperty)
            {
                // Not range-checked here; nud_T0 itself limits the value to 10–40.
                chipProperty.T0 = (ushort)nud_T0.Value;
            }
        }
        private void UpdateT0()
        {
            ChipQS2633RGBVExtendProperty chipProperty = this._scanBdProperty.ChipPropey as ChipQS2633RGBVExtendProperty;
            if (null != chipProperty)
            {
                this.SetNumericUpDownControlValue(this.nud_T0, chipProperty.T0);
            }
        }

        private void SaveDataGroupMember()
        {
            ChipQS2633RGBVExtendProperty chipProperty = this._scanBdProperty.ChipPropey as ChipQS2633RGBVExtendProperty;

            if (chipProperty != null)
            {
                // The items are the strings "32", "64" and "128", which Convert.ToByte parses. A
                // null SelectedItem converts to 0.
                chipProperty.DataGroupNumber = Convert.ToByte(this.comboBox_DataGroupNumber.SelectedItem);
            }

        }
        private void UpdateDataGroupMember()
        {
            ChipQS2633RGBVExtendProperty chipProperty = this._scanBdProperty.ChipPropey as ChipQS2633RGBVExtendProperty;

            if (chipProperty != null)
            {
                // The list index doubles as the combo index, so 64 selects index 1. Any value not
                // in the list falls back to 32.
                if (DataGroupNumberArr.Contains(chipProperty.DataGroupNumber))
                {
                    this.comboBox_DataGroupNumber.SelectedIndex = DataGroupNumberArr.IndexOf(chipProperty.DataGroupNumber);
                }
                else
                {
                    this.comboBox_DataGroupNumber.SelectedIndex = 0;
                }
            }
        }


        #region Shift Clock30
        /// <summary>
        /// SaveShiftClock and UpdateShiftClock both derive the unit cycle by truncating 125000 /
        /// UIValue, for example 1200 to 104. They never read Value.
        /// </summary>
        private static readonly List<NewChip.ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<NewChip.ShiftClockMapTable>()
        {
            new NewChip.ShiftClockMapTable(){UIValue=400f,Value=57},
            new NewChip.ShiftClockMapTable(){UIValue=600f,Value=208},
            new NewChip.ShiftClockMapTable(){UIValue=800f,Value=156},
            new NewChip.ShiftClockMapTable(){UIValue=900f,Value=138},
            new NewChip.ShiftClockMapTable(){UIValue=1000f,Value=125},
            new NewChip.ShiftClockMapTable(){UIValue=1200f,Value=104},
            new NewChip.ShiftClockMapTable(){UIValue=1400f,Value=89},
            new NewChip.ShiftClockMapTable(){UIValue=1600f,Value=78},
            new NewChip.ShiftClockMapTable(){UIValue=1800f,Value=69}
        };
        /// <summary>
        /// Its order must match comboBox_DataGroupNumber's items, because UpdateDataGroupMember
        /// uses the list index as the combo index.
        /// </summary>
        private static List<int> DataGroupNumberArr = new List<int>() { 32, 64, 128 };

        /// <summary>
        /// Items are "f2" text such as "1000.00", which SaveShiftClock parses back. Index 4 (1000
        /// kHz) is the default. The flag stops SaveShiftClock, but the change handler still runs
        /// UpdateCapability.
        /// </summary>
        private void InitClockControl()
        {
            if (null == this._scanBdProperty) return;
            this.comboBox_ShiftClock.Items.Clear();
            foreach (NewChip.ShiftClockMapTable item in stc_ShiftClockUnitCycle)
            {
                float ClockKHz = item.UIValue;
                string strValue = ClockKHz.ToString("f2");

                if (!comboBox_ShiftClock.Items.Contains(strValue))
                {
                    comboBox_ShiftClock.Items.Add(strValue);
                }

            }
            _bInitControl = true;
            comboBox_ShiftClock.SelectedIndex = 4;
            _bInitControl = false;
        }

        private void SaveShiftClock()
        {
            if (_bInitControl) return;
            try
            {
                // -1 means nothing is selected, so the stored clock is left as it was.
                if (this.comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }
                if (this._scanBdProperty != null)
                {
                    // The text was formatted from the table value, so the parse gives it back and
                    // the equality test can match. A parse failure reaches the catch block, which
                    // marks the control invalid and shows the message.
                    float clockSelect = float.Parse(comboBox_ShiftClock.Text);

                    for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (stc_ShiftClockUnitCycle[i].UIValue == clockSelect)
                        {
                            // The unit cycle counts 8 ns ticks, 125000 / kHz. The table's byte
                            // Value cannot hold the 312 of 400 kHz, so it is taken from the rate.
                            int ut = (int)(125000 / stc_ShiftClockUnitCycle[i].UIValue);
                            // A cycle above 255 keeps the excess in DclkUnitCycle, and GCLKRate
                            // 0x80 (128) marks the excess. 400 kHz gives 312, stored as 57 with
                            // 128; 1000 kHz gives 125 with 0.
                            if (ut > 255)
                            {
                                _scanBdProperty.DclkUnitCycle = (byte)(ut - 255);
                                _scanBdProperty.GCLKRate = 0x80;
                            }
                            else
                            {
                                _scanBdProperty.DclkUnitCycle = (byte)ut;
                                _scanBdProperty.GCLKRate = 0;
                            }
                            break;
                        }
                    }
                   
                    // Reached whether or not an entry matched. With no match, the scan board keeps
                    // its previous unit cycle.
                    SetParametesValid(SBCapNameType.CHANNEL_CURRENT, comboBox_ShiftClock, true);
                }
            }
            catch (Exception ex)
            {
                SetParametesValid(SBCapNameType.CHANNEL_CURRENT, comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
            }
        }

        /// <summary>
        /// Reverses SaveShiftClock: it rebuilds the unit cycle and selects the entry with the same
        /// truncated cycle. With no match, it shows Clock divided by the cycle and marks the
        /// control invalid.
        /// </summary>
        private void UpdateShiftClock()
        {
            _bInitControl = true;
            int u = _scanBdProperty.DclkUnitCycle;
            if (_scanBdProperty.GCLKRate == 128)
            {
                // Undoes the 255 split, so a stored 57 with 128 becomes 312.
                u = _scanBdProperty.DclkUnitCycle + 255;
            }
            if (this._scanBdProperty != null)
            {
                bool isFind = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Uses the same truncation as SaveShiftClock, so a saved value comes back
                    // exactly: 312 matches 400 kHz.
                    if ((int)(125000 / stc_ShiftClockUnitCycle[i].UIValue) == u)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        isFind = true;
                        break;
                    }
                }
                if (!isFind)
                {
                    float CurrShiftClockFrequency = (float)_clkAndPhase.Clock / u;
                    comboBox_ShiftClock.Text = CurrShiftClockFrequency.ToString("f2");
                    SetParametesValid(SBCapNameType.CHANNEL_CURRENT, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.CHANNEL_CURRENT, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Wired in InitializeComponent. The capability is recomputed even while controls are being
        /// filled, since only the save is skipped then.
        /// </summary>
        private void ComboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }
        #endregion

        /// <summary>
        /// Disposes the designer container first, then the base control.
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
        /// Designer layout. The refresh-rate box, the data-group combo and their labels start
        /// hidden. The designer also sets input ranges: T1 56–32767, T0 10–40, delay 0–127 and
        /// current grade 0–255.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_BPS = new Label();
            this.comboBox_ShiftClock = new ComboBox();
            this.label_ShiftClock3001 = new Label();
            this.textBox_RefreshRate = new TextBox();
            this.label_LEDRefreshRate50 = new Label();
            this.label_HZ50 = new Label();
            this.label_CurrentGainGrade = new Label();
            this.numUD_CurrentGainGrade = new NumericUpDown();
            this.label_T1 = new Label();
            this.nud_T1 = new NumericUpDown();
            this.nud_T0 = new NumericUpDown();
            this.label_T0 = new Label();
            this.label_DataGroupNumber = new Label();
            this.nud_AdjustDelay = new NumericUpDown();
            this.label_AdjustDelay = new Label();
            this.comboBox_ModeSelect = new Nova.Control.ComboBoxWithTooltip();
            this.label_ModeSelect = new Label();
            this.comboBox_DataGroupNumber = new ComboBox();
            this.label_ICNumPerGroupPowerSupply = new Label();
            this.comboBox_ICNumPerGroupPowerSupply = new ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CurrentGainGrade)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_T1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_T0)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AdjustDelay)).BeginInit();
            this.SuspendLayout();
            // 
            // label_BPS
            // 
            this.label_BPS.AutoEllipsis = true;
            this.label_BPS.Location = new Point(550, 12);
            this.label_BPS.Name = "label_BPS";
            this.label_BPS.Size = new Size(44, 20);
            this.label_BPS.TabIndex = 146;
            this.label_BPS.Text = "Kbps";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new Point(453, 11);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new Size(83, 20);
            this.comboBox_ShiftClock.TabIndex = 133;
            this.comboBox_ShiftClock.SelectedIndexChanged += new EventHandler(this.ComboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock3001
            // 
            this.label_ShiftClock3001.AutoEllipsis = true;
            this.label_ShiftClock3001.Location = new Point(290, 12);
            this.label_ShiftClock3001.Name = "label_ShiftClock3001";
            this.label_ShiftClock3001.Size = new Size(157, 20);
            this.label_ShiftClock3001.TabIndex = 140;
            this.label_ShiftClock3001.Text = "波特率:";
            this.label_ShiftClock3001.TextAlign = ContentAlignment.MiddleRight;
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new Point(174, 153);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.ReadOnly = true;
            this.textBox_RefreshRate.Size = new Size(83, 21);
            this.textBox_RefreshRate.TabIndex = 373;
            this.textBox_RefreshRate.Visible = false;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new Point(73, 153);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new Size(95, 20);
            this.label_LEDRefreshRate50.TabIndex = 371;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = ContentAlignment.MiddleRight;
            this.label_LEDRefreshRate50.Visible = false;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new Point(263, 152);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new Size(70, 20);
            this.label_HZ50.TabIndex = 372;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = ContentAlignment.MiddleLeft;
            this.label_HZ50.Visible = false;
            // 
            // label_CurrentGainGrade
            // 
            this.label_CurrentGainGrade.AutoEllipsis = true;
            this.label_CurrentGainGrade.Location = new Point(27, 14);
            this.label_CurrentGainGrade.Name = "label_CurrentGainGrade";
            this.label_CurrentGainGrade.Size = new Size(141, 12);
            this.label_CurrentGainGrade.TabIndex = 374;
            this.label_CurrentGainGrade.Text = "电流等级";
            this.label_CurrentGainGrade.TextAlign = ContentAlignment.MiddleRight;
            // 
            // numUD_CurrentGainGrade
            // 
            this.numUD_CurrentGainGrade.Location = new Point(174, 12);
            this.numUD_CurrentGainGrade.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.numUD_CurrentGainGrade.Name = "numUD_CurrentGainGrade";
            this.numUD_CurrentGainGrade.Size = new Size(83, 21);
            this.numUD_CurrentGainGrade.TabIndex = 392;
            this.numUD_CurrentGainGrade.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_T1
            // 
            this.label_T1.AutoEllipsis = true;
            this.label_T1.Location = new Point(25, 46);
            this.label_T1.Name = "label_T1";
            this.label_T1.Size = new Size(143, 12);
            this.label_T1.TabIndex = 393;
            this.label_T1.Text = "归零码“1”码高电平时间";
            this.label_T1.TextAlign = ContentAlignment.MiddleRight;
            // 
            // nud_T1
            // 
            this.nud_T1.Location = new Point(174, 44);
            this.nud_T1.Maximum = new decimal(new int[] { 32767, 0, 0, 0 });
            this.nud_T1.Minimum = new decimal(new int[] { 56, 0, 0, 0 });
            this.nud_T1.Name = "nud_T1";
            this.nud_T1.Size = new Size(83, 21);
            this.nud_T1.TabIndex = 394;
            this.nud_T1.Value = new decimal(new int[] { 56, 0, 0, 0 });
            // 
            // nud_T0
            // 
            this.nud_T0.Location = new Point(453, 44);
            this.nud_T0.Maximum = new decimal(new int[] { 40, 0, 0, 0 });
            this.nud_T0.Minimum = new decimal(new int[] { 10, 0, 0, 0 });
            this.nud_T0.Name = "nud_T0";
            this.nud_T0.Size = new Size(83, 21);
            this.nud_T0.TabIndex = 396;
            this.nud_T0.Value = new decimal(new int[] { 10, 0, 0, 0 });
            // 
            // label_T0
            // 
            this.label_T0.AutoEllipsis = true;
            this.label_T0.Location = new Point(265, 46);
            this.label_T0.Name = "label_T0";
            this.label_T0.Size = new Size(182, 12);
            this.label_T0.TabIndex = 395;
            this.label_T0.Text = "归零码“0”码高电平时间";
            this.label_T0.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label_DataGroupNumber
            // 
            this.label_DataGroupNumber.AutoSize = true;
            this.label_DataGroupNumber.Location = new Point(378, 156);
            this.label_DataGroupNumber.Name = "label_DataGroupNumber";
            this.label_DataGroupNumber.Size = new Size(53, 12);
            this.label_DataGroupNumber.TabIndex = 399;
            this.label_DataGroupNumber.Text = "数据组数";
            this.label_DataGroupNumber.Visible = false;
            // 
            // nud_AdjustDelay
            // 
            this.nud_AdjustDelay.Location = new Point(174, 77);
            this.nud_AdjustDelay.Maximum = new decimal(new int[] { 127, 0, 0, 0 });
            this.nud_AdjustDelay.Name = "nud_AdjustDelay";
            this.nud_AdjustDelay.Size = new Size(83, 21);
            this.nud_AdjustDelay.TabIndex = 402;
            this.nud_AdjustDelay.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // label_AdjustDelay
            // 
            this.label_AdjustDelay.AutoEllipsis = true;
            this.label_AdjustDelay.Location = new Point(29, 79);
            this.label_AdjustDelay.Name = "label_AdjustDelay";
            this.label_AdjustDelay.Size = new Size(139, 12);
            this.label_AdjustDelay.TabIndex = 401;
            this.label_AdjustDelay.Text = "延迟调整";
            this.label_AdjustDelay.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBox_ModeSelect
            // 
            this.comboBox_ModeSelect.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ModeSelect.FormattingEnabled = true;
            this.comboBox_ModeSelect.Items.AddRange(new object[] {
            "32比特数据帧动态功率10比特PWM模式",
            "32比特数据帧固定功率13比特PWM模式",
            "32比特数据帧动态功率准13比特PWM模式",
            "32比特数据帧恒压13比特PWM模式",
            "48比特数据帧动态功率13比特PWM模式",
            "48比特数据帧固定功率16比特PWM模式",
            "48比特数据帧动态功率准16比特PWM模式",
            "48比特数据帧恒压16比特PWM模式"});
            this.comboBox_ModeSelect.Location = new Point(339, 79);
            this.comboBox_ModeSelect.Name = "comboBox_ModeSelect";
            this.comboBox_ModeSelect.Size = new Size(197, 20);
            this.comboBox_ModeSelect.TabIndex = 403;
            // 
            // label_ModeSelect
            // 
            this.label_ModeSelect.AutoEllipsis = true;
            this.label_ModeSelect.Location = new Point(263, 78);
            this.label_ModeSelect.Name = "label_ModeSelect";
            this.label_ModeSelect.Size = new Size(70, 20);
            this.label_ModeSelect.TabIndex = 404;
            this.label_ModeSelect.Text = "模式选择:";
            this.label_ModeSelect.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // comboBox_DataGroupNumber
            // 
            this.comboBox_DataGroupNumber.AutoCompleteCustomSource.AddRange(new string[] {
            "32",
            "64",
            "128"});
            this.comboBox_DataGroupNumber.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_DataGroupNumber.FormattingEnabled = true;
            this.comboBox_DataGroupNumber.Items.AddRange(new object[] {
            "32",
            "64",
            "128"});
            this.comboBox_DataGroupNumber.Location = new Point(453, 153);
            this.comboBox_DataGroupNumber.Name = "comboBox_DataGroupNumber";
            this.comboBox_DataGroupNumber.Size = new Size(83, 20);
            this.comboBox_DataGroupNumber.TabIndex = 407;
            this.comboBox_DataGroupNumber.Visible = false;
            // 
            // label_ICNumPerGroupPowerSupply
            // 
            this.label_ICNumPerGroupPowerSupply.AutoEllipsis = true;
            this.label_ICNumPerGroupPowerSupply.Location = new Point(27, 110);
            this.label_ICNumPerGroupPowerSupply.Name = "label_ICNumPerGroupPowerSupply";
            this.label_ICNumPerGroupPowerSupply.Size = new Size(141, 20);
            this.label_ICNumPerGroupPowerSupply.TabIndex = 408;
            this.label_ICNumPerGroupPowerSupply.Text = "一组电源串联芯片数:";
            this.label_ICNumPerGroupPowerSupply.TextAlign = ContentAlignment.MiddleRight;
            // 
            // comboBox_ICNumPerGroupPowerSupply
            // 
            this.comboBox_ICNumPerGroupPowerSupply.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ICNumPerGroupPowerSupply.FormattingEnabled = true;
            this.comboBox_ICNumPerGroupPowerSupply.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9",
            "10",
            "11",
            "12"});
            this.comboBox_ICNumPerGroupPowerSupply.Location = new Point(174, 110);
            this.comboBox_ICNumPerGroupPowerSupply.Name = "comboBox_ICNumPerGroupPowerSupply";
            this.comboBox_ICNumPerGroupPowerSupply.Size = new Size(83, 20);
            this.comboBox_ICNumPerGroupPowerSupply.TabIndex = 409;
            // 
            // UC_Capability_ChipQS2633
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.comboBox_ICNumPerGroupPowerSupply);
            this.Controls.Add(this.label_ICNumPerGroupPowerSupply);
            this.Controls.Add(this.comboBox_DataGroupNumber);
            this.Controls.Add(this.comboBox_ModeSelect);
            this.Controls.Add(this.label_ModeSelect);
            this.Controls.Add(this.nud_AdjustDelay);
            this.Controls.Add(this.label_AdjustDelay);
            this.Controls.Add(this.label_DataGroupNumber);
            this.Controls.Add(this.nud_T0);
            this.Controls.Add(this.label_T0);
            this.Controls.Add(this.nud_T1);
            this.Controls.Add(this.label_T1);
            this.Controls.Add(this.numUD_CurrentGainGrade);
            this.Controls.Add(this.label_CurrentGainGrade);
            this.Controls.Add(this.textBox_RefreshRate);
            this.Controls.Add(this.label_LEDRefreshRate50);
            this.Controls.Add(this.label_HZ50);
            this.Controls.Add(this.label_BPS);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock3001);
            this.Name = "UC_Capability_ChipQS2633";
            this.Size = new Size(594, 176);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_CurrentGainGrade)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_T1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_T0)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nud_AdjustDelay)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
