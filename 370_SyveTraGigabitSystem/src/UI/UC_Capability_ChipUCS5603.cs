/*
 * A WinForms user control, exported through MEF as a UC_Capability_Base, that shows and edits one
 * chip's settings: a read-only gray-depth text, a shift-clock combo box and a channel-check box.
 * Assigning ScanBdProperty or SenderProperty refills the controls from the scan board property and
 * recomputes the chip capability, raising CapValueChanged when both are set. User edits flow back
 * the other way: the combo box writes DclkUnitCycle and the check box writes IsOpenChannelCheck
 * into the same scan board property object. The _bInitControl flag marks programmatic refills so
 * that handlers firing during them do not write back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI.NewChip;
    using System.ComponentModel.Composition;

    /// <summary>
    /// ChipUCS5603的特性界面类
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipUCS5603 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Created in the constructor and never replaced, so ScanBdCapability can read it without a
        /// null check.
        /// </summary>
        private ChipUCS5603Info _chipInfo = null;


        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// Raised only from UpdateCapability, and only when both the scan board and sender
        /// properties are present.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        public UC_Capability_ChipUCS5603()
        {
            InitializeComponent();

            ChipType = ChipType.UCS5603;
            _chipInfo = new ChipUCS5603Info();
        }

        /// <summary>
        /// UpdateParameters already ends with UpdateCapability, so each assignment runs the
        /// capability update twice.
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

        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Only its Clock is read, as the numerator of the fallback baud in UpdateShiftClock.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// Set to true while controls are filled from the property, so their change handlers skip
        /// saving.
        /// </summary>
        private bool _bInitControl = false;
        protected Hashtable _hsTable = null;

        /// <summary>
        /// Calls the inherited IsAllParasValid on every read, so the result is never cached here.
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// InitClockControl must run before UpdateShiftClock, because the latter searches the map
        /// list that the former rebuilds.
        /// </summary>
        public virtual void UpdateParameters()
        {
            if (_scanBdProperty != null)
            {
                this.textBox_staticPartNum.Text = GrayScaleToString(_scanBdProperty.GrayDepth);
            }
            InitClockControl();
            UpdateShiftClock();
            UpdateChannelCheck();
            UpdateCapability();
        }

        public void SaveParameter()
        {
            // Saves before recomputing, so the capability sees the chosen unit cycle.
            SaveShiftClock();
            // UI上会开启直接关闭UI，导致獲取不到灰度修改的信息，所以必須從這裡獲取灰度
            UpdateCapability();
        }

        private void UpdateGrayConrol()
        {
            if (_scanBdProperty != null)
            {
                this.textBox_staticPartNum.Text = GrayScaleToString(_scanBdProperty.GrayDepth);
            }
        }

        private void UpdateChannelCheck()
        {
            // The flag is set around the refill so that setting Checked does not let the handler
            // write the value straight back.
            _bInitControl = true;
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            { }
            else
            {
                // Expects ChipPropey to be the UCS5603 extended property type whenever it is not
                // null.
                this.checkBox_ChannelCheck.Checked= (_scanBdProperty.ChipPropey as ChipUCS5603RGBVExtendProperty).IsOpenChannelCheck;
            }
            _bInitControl = false;
        }
        /// <summary>
        /// Requires _scanBdProperty to be set; callers check it first. Example: GrayDepth 14 gives
        /// "14Bit", or "16Bit" when Enable18BitModel is on.
        /// </summary>
        private string GrayScaleToString(int grayScale)
        {
            string strBit = "Bit";
            string strRet = string.Empty;
            if (_scanBdProperty.Enable18BitModel)
            {
                grayScale += 2;
            }
            strRet = grayScale.ToString();
            strRet += strBit;
            return strRet;
        }

        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // Passes the sender's FieldRate along with the scan board settings.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }

        
        /// <summary>
        /// Static, so it is shared by every instance; each InitClockControl clears and refills it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        /// <summary>
        /// 初始化时钟值（包括移位时钟、默认时钟）
        /// </summary>
        private void InitClockControl()
        {
            if (_scanBdProperty != null)
            {
                // The list always ends up with exactly one entry: display value 770.00 paired with
                // unit cycle 128.
                float fBaud = 770;
                byte _dclkUnitCycle = 128;
                string strBaud = fBaud.ToString("f2");
                comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                if (!comboBox_ShiftClock.Items.Contains(strBaud))
                {
                    comboBox_ShiftClock.Items.Add(strBaud);
                    ShiftClockMapTable fRateMap = new ShiftClockMapTable { Value = _dclkUnitCycle, UIValue = fBaud };
                    stc_ShiftClockUnitCycle.Add(fRateMap);
                }
                // This runs outside the _bInitControl guard, so a selection change here can reach
                // SaveShiftClock and write 128 into DclkUnitCycle.
                comboBox_ShiftClock.SelectedIndex = 0;
            }

        }

        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                    { return; }
                    if (_scanBdProperty != null)
                    {
                        // Parses the displayed "f2" text back to a float. "770.00" parses to
                        // exactly 770, so the equality test below matches the stored UIValue.
                        float fBaudAtComboBox = float.Parse(comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == fBaudAtComboBox)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // Marked valid even if no entry matched; DclkUnitCycle is then left
                        // unchanged.
                        SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // Reached when parsing or the property write throws; the control is flagged
                    // invalid and the message is shown to the user.
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, ex.Message);
                }
            }
        }

        private void UpdateShiftClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFindIndex = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    // Maps the stored unit cycle back to its display value, the reverse of
                    // SaveShiftClock.
                    if (stc_ShiftClockUnitCycle[i].Value == this._scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        bFindIndex = true;
                        break;
                    }
                }
                if (!bFindIndex)
                {
                    // This is float division, so a zero unit cycle gives infinity rather than an
                    // exception. Example: Clock 49280 with unit cycle 64 gives "770.00".
                    float baud = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = baud.ToString("f2");

                    // An unlisted unit cycle is shown but flagged invalid.
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }


        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Saves first so that UpdateCapability uses the newly chosen unit cycle.
            SaveShiftClock();
            UpdateCapability();
        }

        private void UC_Capability_DriverChip3001_Load(object sender, EventArgs e)
        {
        }
       


        public void Updata18BitModel()
        {
            // Refreshes only the gray-depth text; the capability is not recomputed here.
            UpdateGrayConrol();
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            // The explicit interface property forwards to the inherited IsUseDSignal.
            get => base.IsUseDSignal;
            set => base.IsUseDSignal = value;
        }

        private void checkBox_ChannelCheck_CheckedChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            // Ignores changes made by UpdateChannelCheck while it fills the box.
            if (_bInitControl)
                return;
            // Unlike UpdateChannelCheck, this tests the type before casting. It writes the
            // property without calling UpdateCapability.
            if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipUCS5603RGBVExtendProperty)
            {
                (_scanBdProperty.ChipPropey as ChipUCS5603RGBVExtendProperty).IsOpenChannelCheck = checkBox_ChannelCheck.Checked;
            }

        }

        #region Component Designer generated code

        private IContainer components = null;
        private Label label_MHZ42;
        private ComboBox comboBox_ShiftClock;
        private Label label_ShiftClock3001;
        private Label label_GrayScale42;
        private TextBox textBox_staticPartNum;
        private Label label_BPS;
        private CheckBox checkBox_ChannelCheck;
        private Label label_ChannelCheck;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes designer-owned components only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_BPS = new Label();
            this.textBox_staticPartNum = new TextBox();
            this.label_MHZ42 = new Label();
            this.comboBox_ShiftClock = new ComboBox();
            this.label_ShiftClock3001 = new Label();
            this.label_GrayScale42 = new Label();
            this.checkBox_ChannelCheck = new CheckBox();
            this.label_ChannelCheck = new Label();
            this.SuspendLayout();
            // 
            // label_BPS
            // 
            this.label_BPS.AutoEllipsis = true;
            this.label_BPS.Location = new Point(565, 15);
            this.label_BPS.Name = "label_BPS";
            this.label_BPS.Size = new Size(59, 20);
            this.label_BPS.TabIndex = 146;
            this.label_BPS.Text = "Kbps";
            // 
            // textBox_staticPartNum
            // 
            this.textBox_staticPartNum.Enabled = false;
            this.textBox_staticPartNum.Location = new Point(95, 18);
            this.textBox_staticPartNum.Name = "textBox_staticPartNum";
            this.textBox_staticPartNum.Size = new Size(89, 21);
            this.textBox_staticPartNum.TabIndex = 145;
            // 
            // label_MHZ42
            // 
            this.label_MHZ42.AutoEllipsis = true;
            this.label_MHZ42.Location = new Point(565, 15);
            this.label_MHZ42.Name = "label_MHZ42";
            this.label_MHZ42.Size = new Size(59, 20);
            this.label_MHZ42.TabIndex = 142;
            this.label_MHZ42.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new Point(459, 13);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new Size(95, 20);
            this.comboBox_ShiftClock.TabIndex = 133;
            this.comboBox_ShiftClock.SelectedIndexChanged += new EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock3001
            // 
            this.label_ShiftClock3001.AutoEllipsis = true;
            this.label_ShiftClock3001.Location = new Point(368, 12);
            this.label_ShiftClock3001.Name = "label_ShiftClock3001";
            this.label_ShiftClock3001.Size = new Size(85, 20);
            this.label_ShiftClock3001.TabIndex = 140;
            this.label_ShiftClock3001.Text = "波特率:";
            this.label_ShiftClock3001.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale42
            // 
            this.label_GrayScale42.AutoEllipsis = true;
            this.label_GrayScale42.Location = new Point(19, 17);
            this.label_GrayScale42.Name = "label_GrayScale42";
            this.label_GrayScale42.Size = new Size(73, 20);
            this.label_GrayScale42.TabIndex = 139;
            this.label_GrayScale42.Text = "灰度级数:";
            this.label_GrayScale42.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // checkBox_ChannelCheck
            // 
            this.checkBox_ChannelCheck.AutoSize = true;
            this.checkBox_ChannelCheck.Location = new Point(459, 51);
            this.checkBox_ChannelCheck.Name = "checkBox_ChannelCheck";
            this.checkBox_ChannelCheck.Size = new Size(48, 16);
            this.checkBox_ChannelCheck.TabIndex = 327;
            this.checkBox_ChannelCheck.Text = "开启";
            this.checkBox_ChannelCheck.UseVisualStyleBackColor = true;
            this.checkBox_ChannelCheck.CheckedChanged += new EventHandler(this.checkBox_ChannelCheck_CheckedChanged);
            // 
            // label_ChannelCheck
            // 
            this.label_ChannelCheck.AutoEllipsis = true;
            this.label_ChannelCheck.Location = new Point(369, 51);
            this.label_ChannelCheck.Name = "label_ChannelCheck";
            this.label_ChannelCheck.Size = new Size(84, 20);
            this.label_ChannelCheck.TabIndex = 326;
            this.label_ChannelCheck.Text = "通道检测：";
            this.label_ChannelCheck.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipUCS5603
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.checkBox_ChannelCheck);
            this.Controls.Add(this.label_ChannelCheck);
            this.Controls.Add(this.label_BPS);
            this.Controls.Add(this.textBox_staticPartNum);
            this.Controls.Add(this.label_MHZ42);
            this.Controls.Add(this.comboBox_ShiftClock);
            this.Controls.Add(this.label_ShiftClock3001);
            this.Controls.Add(this.label_GrayScale42);
            this.Name = "UC_Capability_ChipUCS5603";
            this.Size = new Size(632, 125);
            this.Load += new EventHandler(this.UC_Capability_DriverChip3001_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
