/*
 * A Windows Forms panel that edits the data clock, gray clock and performance settings of a scan
 * board, and shows the derived refresh rate, gray depth and brightness efficiency. Callers hand it
 * a ScanBoardProperty and a SenderProperty. Each setter fills the controls through the Init* and
 * Update* methods. The Save* methods, run from control change events, write straight back into
 * that same ScanBoardProperty object. UpdateCapability then recomputes the capability from both
 * properties, flags clock-related boxes as valid or invalid, and raises CapValueChanged. Most
 * Update* methods raise _bInitControl so the Save* methods skip writes while controls are being
 * filled.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using Nova.Equipment.Protocol.TGProtocol;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using ChipPorperty = SyveTra.GigabitSystem.ChipDataClass.ChipCX5721RGBExtendProperty;

namespace SyveTra.GigabitSystem.UI
{
    public class UC_Capability_ChipCX5721 : UC_Capability_Base, ICapabilityUserControl
    {
        #region private property

        /// <summary>
        /// Holds the capability calculator; its ScanBdCap is refreshed in UpdateCapability and
        /// exposed through ScanBdCapability.
        /// </summary>
        private ChipCX5721Info _chipInfo = null;
        /// <summary>
        /// True while Update* methods push model values into controls, so change handlers firing
        /// during that time do not write the same values back through the Save* methods.
        /// </summary>
        private bool _bInitControl = false;
        /// <summary>
        /// The scan-board model edited in place by every Save* method; it is shared with the decode
        /// panel.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        private SenderProperty _senderProperty = null;
        /// <summary>
        /// Supplies the clock used to show a data-clock frequency when the stored cycle is not in
        /// the shift-clock table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Static, so all instances share these tables; each Init*ClockControl call clears and
        /// rebuilds one of them. Each entry pairs a divider (Value) with the one-decimal frequency
        /// shown in the combo (UIValue), and Save* methods map the combo text back to the divider
        /// through it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();

        #endregion

        #region controls

        private System.ComponentModel.IContainer components = null;
        private UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private ComboBoxWithTooltip comboBox_gclkFreq;
        private ComboBoxWithTooltip comboBoxWithTooltip_GCLKOccupy;
        private System.Windows.Forms.Label label_GCLKOccupyLable;
        private System.Windows.Forms.Label label_GCLKOccupy;
        private System.Windows.Forms.NumericUpDown numericUpDown_GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhase;
        private System.Windows.Forms.Label label__GCLKPhaseLable;
        private System.Windows.Forms.Label lb_GCLKMHZ;
        private System.Windows.Forms.Label label_gclkFreq50;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private System.Windows.Forms.TextBox TB_GrayScale;
        private System.Windows.Forms.Label label_lineMultiple50;
        private ComboBoxWithTooltip cb_partNumPerRef;
        private System.Windows.Forms.TextBox TB_RefreshRate1;
        private System.Windows.Forms.Label lb_HZ;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label lb_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.Label lb_OccupyPercent;
        private ComboBoxWithTooltip cb_Occupy;
        private ComboBoxWithTooltip cb_Phase;
        private System.Windows.Forms.Label lb_MHZ;
        private ComboBoxWithTooltip cb_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_RefreshFrequency;
        private ComboBoxWithTooltip cb_RefreshFrequency;
        private System.Windows.Forms.CheckBox checkBox_GrayScaleEn;
        private System.Windows.Forms.Label checkBox_GrayEhanced;

        #endregion

        #region public properties

        #region Update.cs
        /// <summary>
        /// Setting the board makes sure a chip-specific property object exists. This is why later
        /// code can cast ChipPropey with 'as ChipPorperty' and use the result directly. The setter
        /// then hands the board to the decode panel and reloads every control.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipCX5721RGBExtendProperty();
                }
                this.uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                this.UpdateParameters();
            }
        }
        #endregion

        /// <summary>
        /// Raised at the end of each successful UpdateCapability, that is, only once both the board
        /// and the sender are set.
        /// </summary>
        public event EventHandler CapValueChanged = null;

        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// Also reloads all controls. The recompute in UpdateCapability only happens after both
        /// this property and ScanBdProperty have been set, whatever the order.
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                this.UpdateParameters();
            }
        }

        /// <summary>
        /// Valid only when this panel's own checks pass and the embedded decode panel reports valid
        /// parameters too.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid() && this.uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Creates the chip info and passes the language tables and PWM flag to the decode panel.
        /// Any change in the decode panel then triggers UpdateCapability, so the derived values
        /// stay current.
        /// </summary>
        public UC_Capability_ChipCX5721()
        {
            InitializeComponent();

            this.ChipType = new ChipType(264, false);

            this._chipInfo = new SyveTra.GigabitSystem.ChipDataClass.ChipCX5721Info();
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);

            this.uC_CapabilityDecode1.IsPWMChip = this._chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            this.DoubleBuffered = true; // 启用双缓存清除闪烁
        }
        #endregion

        #region override
        /// <summary>
        /// Shows the gray depth plus 2 when the 18-bit model is on, capped at 16. For example, a
        /// depth of 15 with 18-bit on gives 17, which is shown as 16. Without a board it does
        /// nothing.
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            int enableLow2 = _scanBdProperty.Enable18BitModel ? 2 : 0;
            TB_GrayScale.Text = (_scanBdProperty.GrayDepth + enableLow2 > 16 ? 16 : _scanBdProperty.GrayDepth + enableLow2).ToString();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region private method

        private void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        #endregion

        #region Interface function
        /// <summary>
        /// Writes every control back into the board, then lets the decode panel save its own
        /// values. The shift clock is saved first because it rebuilds the phase list and re-clamps
        /// the phase before SavePhase reads it.
        /// </summary>
        public void SaveParameter()
        {
            SaveShiftClock();
            SavePhase();
            SaveOccupy();

            SaveGclkClock();
            SaveGclkOccupy();
            SaveGCLKPhase();

            SavePartNumPerRef();
            SaveRefreshFrequency();

            this.uC_CapabilityDecode1.SaveParameter();

        }

        /// <summary>
        /// The Init* calls run before the Update* calls because the Update* methods select or look
        /// up items in the lists the Init* calls build. The decode panel is refreshed next, and
        /// UpdateCapability runs last so the derived values reflect everything loaded.
        /// </summary>
        public void UpdateParameters()
        {
            InitDClockControl();
            InitPhaseControl();
            InitGclkClockControl();

            IntiPartNumPerRef();
            IntiRefreshFrequency();

            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();

            UpdateGclk();

            UpdatePatrNumPerRef();
            UpdateRefreshFrequency();
            UpdateGrayScaleEn();

            this.Update18BitUI();

            this.uC_CapabilityDecode1.UpdateParameters();

            UpdateCapability();
        }

        /// <summary>
        /// Needs both the board and the sender; otherwise nothing is shown or raised.
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                // Visual refresh rate is refreshes per vertical sync times the sender field rate;
                // for example 32 × 60 gives "1920".
                this.TB_RefreshRate1.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString("f0");
                this.TB_GrayScale.Text = _scanBdProperty.GrayDepth.ToString();
                this.Update18BitUI();

                // A negative efficiency is shown as 0. A value such as 0.8512 is shown as
                // "85.12%".
                float brightEfficiety = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                lb_BrightEcyValue.Text = (brightEfficiety * 100).ToString("f2") + "%";

                // When the gray-clock units available per scan are fewer than the board needs, the
                // gray clock, refresh multiple and refresh count boxes are all flagged invalid
                // together, since any of them may be the one to change.
                if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < _scanBdProperty.GclkNumPerScan)
                {
                    SetParametesValid(SBCapNameType.eGclkFreq, this.comboBox_gclkFreq, false);
                    SetParametesValid(SBCapNameType.ePartNumPerRef, this.cb_partNumPerRef, false);
                    SetParametesValid(SBCapNameType.eRefreshFrequency, this.cb_RefreshFrequency, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.eGclkFreq, this.comboBox_gclkFreq, true);
                    SetParametesValid(SBCapNameType.ePartNumPerRef, this.cb_partNumPerRef, true);
                    SetParametesValid(SBCapNameType.eRefreshFrequency, this.cb_RefreshFrequency, true);
                }

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }

        #endregion

        #region 事件处理

        /// <summary>
        /// A new data-clock divider changes the valid phase range, so the capability is recomputed
        /// and the decode panel's ranges are refreshed.
        /// </summary>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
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
        /// Typing into the editable duty box saves it immediately, the same way a list pick does.
        /// </summary>
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            cb_Occupy_SelectedIndexChanged(null, null);
        }
       
        /// <summary>
        /// Keeps focus in the duty box until its text is an integer from 25 to 75. The localized
        /// message comes from _hsTable, with built-in Chinese text used when the key is missing.
        /// </summary>
        private void cb_Occupy_Validating(object sender, CancelEventArgs e)
        {
            int occupy;
            if (!Int32.TryParse(this.cb_Occupy.Text, out occupy))
            {
                e.Cancel = true;
                string strTemp = "";
                if(!CustomTransform.GetLanguageString("OccupyMustBeInt",_hsTable,out strTemp))
                {
                    strTemp = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp , "", MessageBoxButtons.OK, MessageBoxIconType.Remind);
            }
            else if (occupy < 25 || occupy > 75)
            {
                e.Cancel = true;
                string strTemp = "";
                if(!CustomTransform.GetLanguageString("OccupyMustBe20T75",_hsTable,out strTemp))
                {
                    strTemp = "占空比必须在25-75之间！"; 
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, strTemp , "", MessageBoxButtons.OK, MessageBoxIconType.Remind);
            }
        }

        #endregion

        #region Gclk相关

        /// <summary>
        /// The gray clock feeds the per-scan unit check, so a new selection recomputes the
        /// capability.
        /// </summary>
        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
        }

        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }

        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
           SaveGclkOccupy();
        }

        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }
        #endregion

        private void cb_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePartNumPerRef();
            UpdateCapability();
        }

        private void cb_RefreshFrequency_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveRefreshFrequency();
            UpdateCapability();
        }

        private void checkBox_GrayScaleEn_CheckedChanged(object sender, EventArgs e)
        {
            SaveGrayScaleEn();
            UpdateCapability();
        }

        #region 时钟初始化相关

        /// <summary>
        /// Lists frequencies as 125 divided by dividers from 64 down to 4, formatted to one
        /// decimal. Dividers that would produce text already listed are skipped, so the first,
        /// larger divider is kept for that text. For example, 64 gives 1.953 and 63 gives 1.984;
        /// both format as "2.0", so only divider 64 is stored.
        /// </summary>
        private void InitDClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte MinMulti = 4;
                byte MaxMulti = 64 ;

                this.cb_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                float fModify;
                string strValue;
                for (int i = MaxMulti; i >= MinMulti; i--)
                {
                    fModify = 125.0f / i;

                    strValue = fModify.ToString("f1");

                    if (!cb_ShiftClock.Items.Contains(strValue))
                    {
                        cb_ShiftClock.Items.Add(strValue);
                        ShiftClockMapTable clock;
                        clock = new ShiftClockMapTable();
                        clock.Value = (byte)i;
                        clock.UIValue = float.Parse(strValue);
                        stc_ShiftClockUnitCycle.Add(clock);
                    }
                }
            }
        }

        /// <summary>
        /// Selects the text of the table entry whose divider equals the stored DclkUnitCycle, and
        /// flags the box valid in that case.
        /// </summary>
        private void UpdateDClock()
        {
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                bool IsTrue = false ;

                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        cb_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        IsTrue = true;
                        break;
                    }
                }

                // With no table match, the frequency is computed from the sender clock instead,
                // and the box is flagged invalid so the user must pick a listed value.
                if (!IsTrue)
                {
                    //从Sender中读取时钟数据，对界面赋值
                    float fModify = (float)_clkAndPhase.Clock / _scanBdProperty.DclkUnitCycle;
                    cb_ShiftClock.Text = fModify.ToString("f1");

                    SetParametesValid(SBCapNameType.eDataClockFreq, cb_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.eDataClockFreq, cb_ShiftClock, true);
                }
            }

            this._bInitControl = false;
        }
       
        /// <summary>
        /// Phase choices run from 0 to DclkUnitCycle − 1. The box is a drop-down list, so the
        /// selected index equals the phase value; for example, a divider of 10 gives "0" to "9".
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.cb_Phase.Items.Clear();

                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.cb_Phase.Items.Add(i.ToString());
                }
            }
        }
      
        /// <summary>
        /// A stored phase at or beyond the divider is shown as-is but flagged invalid.
        /// </summary>
        private void UpdatePhase()
        {
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                cb_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                //验证数据合法性
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.eClkPhase, cb_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.eClkPhase, cb_Phase, true);
                }
            }
            this._bInitControl = false;
        }
     
        /// <summary>
        /// Shows the stored duty percentage and flags values outside 25–75 as invalid; the value is
        /// not changed here.
        /// </summary>
        private void UpdateOccupy()
        {
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                int dclkText = _scanBdProperty.DclkHighRatio;
                cb_Occupy.Text = dclkText.ToString();

                if (dclkText > 75 || dclkText < 25)
                {
                    SetParametesValid(SBCapNameType.eDclkDuty, cb_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.eDclkDuty, cb_Occupy, true);
                }
            }
            this._bInitControl = false;
        }

        /// <summary>
        /// Builds the gray-clock list the same way as the data clock, but for dividers 32 down to
        /// 4. It tries to preselect the entry matching the stored GCLKRate. With no match it falls
        /// back to index 10, and it selects only when that index exists.
        /// </summary>
        private void InitGclkClockControl()
        {
            if (_scanBdProperty != null)
            {
                byte MinMulti = 4;
                byte MaxMulti = 32;

                this.comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();

                float fModify;
                string strValue;
                int nIndex = 10 ;
                int i = 0;
                for (int nCycle = MaxMulti; nCycle >= MinMulti; nCycle--)
                {
                    fModify = 125.0f /nCycle;

                    strValue = fModify.ToString("f1");

                    if (!comboBox_gclkFreq.Items.Contains(strValue))
                    {
                        comboBox_gclkFreq.Items.Add(strValue);
                        ShiftClockMapTable clock;
                        clock = new ShiftClockMapTable();
                        clock.Value = (byte)nCycle;
                        clock.UIValue = float.Parse(strValue);
                        stc_GCLKlockUnitCycle.Add(clock);

                        if (_scanBdProperty.GCLKRate == nCycle)
                        { 
                            nIndex = i ; 
                        }
                    }

                    i++ ; 
                }


                if (comboBox_gclkFreq.Items.Count > nIndex)
                {
                    this.comboBox_gclkFreq.SelectedIndex = nIndex;
                }
            }
        }

        /// <summary>
        /// A stored phase outside the 0–9 range of the numeric box is shown as 5, matching that
        /// box's designer default.
        /// </summary>
        private void UpdateGclk()
        {
            this._bInitControl = true;

            if (_scanBdProperty != null)
            {
                int nPhase = _scanBdProperty.GCLKPhase;
                if (nPhase < 0 || nPhase > 9)
                    nPhase = 5;
                SetNumericUpDownControlValue(this.numericUpDown_GCLKPhase, nPhase);

                int nOccupy = _scanBdProperty.GCLKDuty;
                // The stored duty is a count of clock units, which is converted back to a percent
                // of GCLKRate. For example, a duty of 4 at a rate of 8 gives 50.
                int nRealOccupy = (int)((float)nOccupy / _scanBdProperty.GCLKRate * 100);
                // Prefers an exact preset: if 25, 50 or 75 percent of the rate rounds to the
                // stored duty, that preset wins. This avoids truncation drift in the plain ratio.
                foreach (int v in new int[] { 25, 50, 75 })
                {
                    if (Convert.ToByte(((float)v * _scanBdProperty.GCLKRate) / (100)) == nOccupy)
                    {
                        nRealOccupy = v;
                    }
                }
                this.comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(nRealOccupy).ToString();
            }

            this._bInitControl = false;
        }

        /// <summary>
        /// Snaps a percent to the nearest preset within one point: 74–76 becomes 75, 49–51 becomes
        /// 50, 24–26 becomes 25, and anything else becomes 50. For example, a duty of 3 at rate 10
        /// gives 30; that matches no preset and falls in no band, so the box shows 50.
        /// </summary>
        private int GetRealValue(int occupy)
        {
            int intReturn = 50;
            if ((occupy > 76) || (occupy < 24))
            {
                intReturn = 50;
            }
            if ((occupy <= 76) && (occupy >= 74))
            {
                intReturn = 75;
            }
            if ((occupy <= 51) && (occupy >= 49))
            {
                intReturn = 50;
            }
            if ((occupy <= 26) && (occupy >= 24))
            {
                intReturn = 25;
            }

            return intReturn;
        }
        #endregion

        #region  Init 控件列表

        /// <summary>
        /// Items are boxed ints 1 to 4. SavePartNumPerRef unboxes SelectedItem as int, so the item
        /// type must stay int.
        /// </summary>
        private void IntiPartNumPerRef()
        {
            this.cb_partNumPerRef.Items.Clear();
            for (int i = 1; i < 5; i++)
            {
                this.cb_partNumPerRef.Items.Add(i);
            }
        }

        /// <summary>
        /// Selects the stored refresh multiple, or the first item (1) when the stored value is not
        /// in the list.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;

            int usIndex = this.cb_partNumPerRef.Items.IndexOf(Convert.ToInt32((_scanBdProperty.ChipPropey as ChipPorperty).PartNumRef));

            if (usIndex != -1)
            {
                cb_partNumPerRef.SelectedIndex = usIndex;
            }
            else
            {
                cb_partNumPerRef.SelectedIndex = 0;
            }

            _bInitControl = false;
        }

        /// <summary>
        /// Each entry shows a count as Name and carries its list index as Data; the index is what
        /// is stored in GrayCutting64Sections.
        /// </summary>
        private void IntiRefreshFrequency()
        {
            this.cb_RefreshFrequency.Items.Clear();
            this.cb_RefreshFrequency.Items.Add(new ComboBoxDataSet("32", 0));
            this.cb_RefreshFrequency.Items.Add(new ComboBoxDataSet("64", 1));

            this.cb_RefreshFrequency.DisplayMember = "Name";
            this.cb_RefreshFrequency.ValueMember = "Data";
        }

        /// <summary>
        /// Finds the entry whose Data equals the stored GrayCutting64Sections. When none matches it
        /// selects index 0, the "32" entry.
        /// </summary>
        private void UpdateRefreshFrequency()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;

            int usIndex = -1;

            for (int i = 0; i < this.cb_RefreshFrequency.Items.Count; i++)
            {
                ComboBoxDataSet obj = (ComboBoxDataSet)this.cb_RefreshFrequency.Items[i];
                if (obj != null)
                {
                    if (System.Convert.ToByte(obj.Data) == (_scanBdProperty.ChipPropey as ChipPorperty).GrayCutting64Sections)
                    {
                        usIndex = i;
                        break;
                    }
                }
            }

            if (usIndex == -1)
            {
                cb_RefreshFrequency.SelectedIndex = 0;
            }
            else
            {
                cb_RefreshFrequency.SelectedIndex = usIndex;
            }

            _bInitControl = false;
        }

        /// <summary>
        /// This update does not raise _bInitControl, and SaveGrayScaleEn does not check it, so
        /// setting Checked here can run the CheckedChanged handler.
        /// </summary>
        private void UpdateGrayScaleEn()
        {
            if(_scanBdProperty == null)
            {
                return ;
            }
            else checkBox_GrayScaleEn.Checked = (_scanBdProperty.ChipPropey as ChipPorperty).GrayScaleEnhancementEn;
        }
        #endregion



        #region 时钟保存相关

        /// <summary>
        /// Parses the selected text and looks up its divider in the shared table; no write happens
        /// when no entry matches exactly.
        /// </summary>
        private void SaveShiftClock()
        {
            if (_bInitControl == false)
            {
                try
                {
                    if (cb_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float _uiValue = float.Parse(cb_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == _uiValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // Rebuilding the phase list clears its selection, so the previous index is
                        // kept when it still fits the new divider and clamped to the last phase
                        // otherwise. For example, phase 7 with a new divider of 5 becomes 4.
                        int nIndex = cb_Phase.SelectedIndex;
                        InitPhaseControl();

                        if (nIndex >= _scanBdProperty.DclkUnitCycle)
                        {
                            cb_Phase.SelectedIndex = cb_Phase.Items.Count - 1;
                        }
                        else
                        {
                            cb_Phase.SelectedIndex = nIndex;
                        }

                        _scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.eDataClockFreq, cb_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.eDataClockFreq, cb_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        private void SavePhase()
        {
            if (_bInitControl == false)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Parses the duty text. A non-number flags the box invalid and writes nothing. A number
        /// outside 25–75 flags it invalid and stores 75.
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl == false)
            {
                try
                {
                    float temp;
                    if (float.TryParse(cb_Occupy.Text, out temp))
                    {
                        if (temp > 75 || temp < 25)
                        {
                            temp = 75;
                            SetParametesValid(SBCapNameType.eDclkDuty, cb_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.eDclkDuty, cb_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.eDclkDuty, cb_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        // Stores both the percent and the high-time in divider units. The units
                        // are rounded by Convert.ToByte, then kept at least one below the divider.
                        // For example, 75% with a divider of 8 gives 6, and min(6, 7) leaves 6.
                        _scanBdProperty.DclkHighRatio = (byte)temp;
                        byte nTempHigh = Convert.ToByte(temp * _scanBdProperty.DclkUnitCycle / 100.0f);
                        nTempHigh = (byte)Math.Min(nTempHigh, _scanBdProperty.DclkUnitCycle - 1);
                        this._scanBdProperty.DclkHigh = nTempHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Maps the selected gray-clock text back to its divider through the gray-clock table. A
        /// failed parse flags the box invalid and shows the exception message.
        /// </summary>
        private void SaveGclkClock()
        {
            if (this._bInitControl == false)
            {
                try
                {
                    if (this.comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        float fUIValue = float.Parse(this.comboBox_gclkFreq.Text);

                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {
                            if (stc_GCLKlockUnitCycle[i].UIValue == fUIValue)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }

                    SetParametesValid(SBCapNameType.eGclkFreq, this.comboBox_gclkFreq, true);

                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.eGclkFreq, this.comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        private void SaveGCLKPhase()
        {
            if (this._bInitControl == false)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.GCLKPhase = (byte)this.numericUpDown_GCLKPhase.Value;
                }
            }
        }

        /// <summary>
        /// An unparsable text leaves the value at 0, which falls outside 25–75 and is flagged
        /// invalid without writing. A valid percent is stored as clock units; for example, 50% of a
        /// rate of 8 gives 4.
        /// </summary>
        private void SaveGclkOccupy()
        {
            if (this._bInitControl == false)
            {
                if (_scanBdProperty != null)
                {
                    float _occupy = 0;
                    float.TryParse(this.comboBoxWithTooltip_GCLKOccupy.Text, out _occupy);
                    if (_occupy > 75 || _occupy < 25)
                    {
                        SetParametesValid(SBCapNameType.eGclkOccupy, this.comboBoxWithTooltip_GCLKOccupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.eGclkOccupy, this.comboBoxWithTooltip_GCLKOccupy, true);
                        byte GclkOccupy = Convert.ToByte(_occupy  * this._scanBdProperty.GCLKRate / 100.0f);
                        this._scanBdProperty.GCLKDuty = GclkOccupy;
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Skips writes during control filling and when nothing is selected. Otherwise it stores
        /// the selected multiple (1–4) in the chip property.
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }
            int usValue = 1;//通过控件有效避免侦测为不为0的情况

            if (cb_partNumPerRef.SelectedIndex == -1)
                return;
            else usValue = (int)cb_partNumPerRef.SelectedItem;

            (_scanBdProperty.ChipPropey as ChipPorperty).PartNumRef = (byte)usValue;
        }

        /// <summary>
        /// Index 0 sets 32 refreshes per vertical sync and index 1 sets 64. The index itself is
        /// stored in GrayCutting64Sections, which is what UpdateRefreshFrequency matches on.
        /// </summary>
        private void SaveRefreshFrequency()
        {
            if (_scanBdProperty == null || _bInitControl)
            {
                return;
            }
            int Value = 1;

            if (cb_RefreshFrequency.SelectedIndex == -1)
                return;
            else Value = cb_RefreshFrequency.SelectedIndex;

            _scanBdProperty.RefNumPerVs = Value == 0 ? 32 : 64;
            (_scanBdProperty.ChipPropey as ChipPorperty).GrayCutting64Sections = (byte)Value;

        }

        /// <summary>
        /// Copies the check state into the chip property whenever a board is set.
        /// </summary>
        private void SaveGrayScaleEn()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            else (_scanBdProperty.ChipPropey as ChipPorperty).GrayScaleEnhancementEn = checkBox_GrayScaleEn.Checked;
        }

        #region Component Designer generated code

        /// <summary>
        /// Builds the layout: data clock, gray clock and performance group boxes beside the decode
        /// panel. It also wires each control's change events to the handlers above. Clock, phase,
        /// refresh-count and multiple boxes are drop-down lists, so only listed items can be
        /// picked. The two duty boxes accept typed text, which their TextChanged handlers save.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_ChipCX5721));
            this.uC_CapabilityDecode1 = new UC_CapabilityDecode();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.comboBox_gclkFreq = new ComboBoxWithTooltip();
            this.comboBoxWithTooltip_GCLKOccupy = new ComboBoxWithTooltip();
            this.label_GCLKOccupyLable = new System.Windows.Forms.Label();
            this.label_GCLKOccupy = new System.Windows.Forms.Label();
            this.numericUpDown_GCLKPhase = new System.Windows.Forms.NumericUpDown();
            this.label__GCLKPhase = new System.Windows.Forms.Label();
            this.label__GCLKPhaseLable = new System.Windows.Forms.Label();
            this.lb_GCLKMHZ = new System.Windows.Forms.Label();
            this.label_gclkFreq50 = new System.Windows.Forms.Label();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.checkBox_GrayScaleEn = new System.Windows.Forms.CheckBox();
            this.checkBox_GrayEhanced = new System.Windows.Forms.Label();
            this.label_RefreshFrequency = new System.Windows.Forms.Label();
            this.cb_RefreshFrequency = new ComboBoxWithTooltip();
            this.TB_GrayScale = new System.Windows.Forms.TextBox();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.cb_partNumPerRef = new ComboBoxWithTooltip();
            this.TB_RefreshRate1 = new System.Windows.Forms.TextBox();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.cb_Occupy = new ComboBoxWithTooltip();
            this.cb_Phase = new ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.cb_ShiftClock = new ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.groupBox_DataClock.SuspendLayout();
            this.SuspendLayout();
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = ((ChipType)(resources.GetObject("uC_CapabilityDecode1.DecodeChipType")));
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(329, 119);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(336, 218);
            this.uC_CapabilityDecode1.TabIndex = 369;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.comboBox_gclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.comboBoxWithTooltip_GCLKOccupy);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupyLable);
            this.groupBox_GrayClock.Controls.Add(this.label_GCLKOccupy);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_GCLKPhase);
            this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhase);
            this.groupBox_GrayClock.Controls.Add(this.label__GCLKPhaseLable);
            this.groupBox_GrayClock.Controls.Add(this.lb_GCLKMHZ);
            this.groupBox_GrayClock.Controls.Add(this.label_gclkFreq50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(332, 13);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(312, 98);
            this.groupBox_GrayClock.TabIndex = 370;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBox_gclkFreq
            // 
            this.comboBox_gclkFreq.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_gclkFreq.FormattingEnabled = true;
            this.comboBox_gclkFreq.Location = new System.Drawing.Point(150, 15);
            this.comboBox_gclkFreq.Name = "comboBox_gclkFreq";
            this.comboBox_gclkFreq.Size = new System.Drawing.Size(83, 20);
            this.comboBox_gclkFreq.TabIndex = 272;
            this.comboBox_gclkFreq.SelectedIndexChanged += new System.EventHandler(this.comboBox_gclkFreq_SelectedIndexChanged);
            // 
            // comboBoxWithTooltip_GCLKOccupy
            // 
            this.comboBoxWithTooltip_GCLKOccupy.FormattingEnabled = true;
            this.comboBoxWithTooltip_GCLKOccupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBoxWithTooltip_GCLKOccupy.Location = new System.Drawing.Point(150, 69);
            this.comboBoxWithTooltip_GCLKOccupy.Name = "comboBoxWithTooltip_GCLKOccupy";
            this.comboBoxWithTooltip_GCLKOccupy.Size = new System.Drawing.Size(83, 20);
            this.comboBoxWithTooltip_GCLKOccupy.TabIndex = 269;
            this.comboBoxWithTooltip_GCLKOccupy.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged);
            this.comboBoxWithTooltip_GCLKOccupy.TextChanged += new System.EventHandler(this.comboBoxWithTooltip_GCLKOccupy_TextChanged);
            // 
            // label_GCLKOccupyLable
            // 
            this.label_GCLKOccupyLable.AutoEllipsis = true;
            this.label_GCLKOccupyLable.Location = new System.Drawing.Point(238, 69);
            this.label_GCLKOccupyLable.Name = "label_GCLKOccupyLable";
            this.label_GCLKOccupyLable.Size = new System.Drawing.Size(64, 20);
            this.label_GCLKOccupyLable.TabIndex = 271;
            this.label_GCLKOccupyLable.Text = "(25~75) %";
            this.label_GCLKOccupyLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GCLKOccupy
            // 
            this.label_GCLKOccupy.AutoEllipsis = true;
            this.label_GCLKOccupy.Location = new System.Drawing.Point(9, 69);
            this.label_GCLKOccupy.Name = "label_GCLKOccupy";
            this.label_GCLKOccupy.Size = new System.Drawing.Size(110, 20);
            this.label_GCLKOccupy.TabIndex = 270;
            this.label_GCLKOccupy.Text = "GCLK占空比:";
            this.label_GCLKOccupy.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_GCLKPhase
            // 
            this.numericUpDown_GCLKPhase.Location = new System.Drawing.Point(150, 42);
            this.numericUpDown_GCLKPhase.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numericUpDown_GCLKPhase.Name = "numericUpDown_GCLKPhase";
            this.numericUpDown_GCLKPhase.Size = new System.Drawing.Size(83, 21);
            this.numericUpDown_GCLKPhase.TabIndex = 267;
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
            this.label__GCLKPhase.Location = new System.Drawing.Point(239, 44);
            this.label__GCLKPhase.Name = "label__GCLKPhase";
            this.label__GCLKPhase.Size = new System.Drawing.Size(39, 20);
            this.label__GCLKPhase.TabIndex = 268;
            this.label__GCLKPhase.Text = "(0~9)";
            this.label__GCLKPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label__GCLKPhaseLable
            // 
            this.label__GCLKPhaseLable.AutoEllipsis = true;
            this.label__GCLKPhaseLable.Location = new System.Drawing.Point(9, 42);
            this.label__GCLKPhaseLable.Name = "label__GCLKPhaseLable";
            this.label__GCLKPhaseLable.Size = new System.Drawing.Size(84, 20);
            this.label__GCLKPhaseLable.TabIndex = 266;
            this.label__GCLKPhaseLable.Text = "GCLK相位:";
            this.label__GCLKPhaseLable.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_GCLKMHZ
            // 
            this.lb_GCLKMHZ.AutoEllipsis = true;
            this.lb_GCLKMHZ.Location = new System.Drawing.Point(245, 19);
            this.lb_GCLKMHZ.Name = "lb_GCLKMHZ";
            this.lb_GCLKMHZ.Size = new System.Drawing.Size(44, 18);
            this.lb_GCLKMHZ.TabIndex = 134;
            this.lb_GCLKMHZ.Text = "MHz";
            // 
            // label_gclkFreq50
            // 
            this.label_gclkFreq50.AutoEllipsis = true;
            this.label_gclkFreq50.Location = new System.Drawing.Point(9, 18);
            this.label_gclkFreq50.Name = "label_gclkFreq50";
            this.label_gclkFreq50.Size = new System.Drawing.Size(80, 20);
            this.label_gclkFreq50.TabIndex = 133;
            this.label_gclkFreq50.Text = "GCLK频率:";
            this.label_gclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GrayScaleEn);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GrayEhanced);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_RefreshFrequency);
            this.groupBox_PerformanceParameter.Controls.Add(this.cb_RefreshFrequency);
            this.groupBox_PerformanceParameter.Controls.Add(this.TB_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.cb_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.TB_RefreshRate1);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(13, 124);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(301, 180);
            this.groupBox_PerformanceParameter.TabIndex = 371;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // checkBox_GrayScaleEn
            // 
            this.checkBox_GrayScaleEn.AutoEllipsis = true;
            this.checkBox_GrayScaleEn.Location = new System.Drawing.Point(137, 100);
            this.checkBox_GrayScaleEn.Name = "checkBox_GrayScaleEn";
            this.checkBox_GrayScaleEn.Size = new System.Drawing.Size(53, 20);
            this.checkBox_GrayScaleEn.TabIndex = 375;
            this.checkBox_GrayScaleEn.UseVisualStyleBackColor = true;
            this.checkBox_GrayScaleEn.CheckedChanged += new System.EventHandler(this.checkBox_GrayScaleEn_CheckedChanged);
            // 
            // checkBox_GrayEhanced
            // 
            this.checkBox_GrayEhanced.AutoEllipsis = true;
            this.checkBox_GrayEhanced.Location = new System.Drawing.Point(10, 100);
            this.checkBox_GrayEhanced.Name = "checkBox_GrayEhanced";
            this.checkBox_GrayEhanced.Size = new System.Drawing.Size(97, 18);
            this.checkBox_GrayEhanced.TabIndex = 374;
            this.checkBox_GrayEhanced.Text = "灰度增强：";
            this.checkBox_GrayEhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_RefreshFrequency
            // 
            this.label_RefreshFrequency.AutoEllipsis = true;
            this.label_RefreshFrequency.Location = new System.Drawing.Point(10, 44);
            this.label_RefreshFrequency.Name = "label_RefreshFrequency";
            this.label_RefreshFrequency.Size = new System.Drawing.Size(89, 20);
            this.label_RefreshFrequency.TabIndex = 373;
            this.label_RefreshFrequency.Text = "刷新次数:";
            this.label_RefreshFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_RefreshFrequency
            // 
            this.cb_RefreshFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_RefreshFrequency.FormattingEnabled = true;
            this.cb_RefreshFrequency.Location = new System.Drawing.Point(137, 44);
            this.cb_RefreshFrequency.Name = "cb_RefreshFrequency";
            this.cb_RefreshFrequency.Size = new System.Drawing.Size(82, 20);
            this.cb_RefreshFrequency.TabIndex = 372;
            this.cb_RefreshFrequency.SelectedIndexChanged += new System.EventHandler(this.cb_RefreshFrequency_SelectedIndexChanged);
            // 
            // TB_GrayScale
            // 
            this.TB_GrayScale.Enabled = false;
            this.TB_GrayScale.Location = new System.Drawing.Point(137, 129);
            this.TB_GrayScale.Name = "TB_GrayScale";
            this.TB_GrayScale.Size = new System.Drawing.Size(83, 21);
            this.TB_GrayScale.TabIndex = 155;
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(10, 72);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_partNumPerRef
            // 
            this.cb_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_partNumPerRef.FormattingEnabled = true;
            this.cb_partNumPerRef.Location = new System.Drawing.Point(137, 72);
            this.cb_partNumPerRef.Name = "cb_partNumPerRef";
            this.cb_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.cb_partNumPerRef.TabIndex = 153;
            this.cb_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.cb_partNumPerRef_SelectedIndexChanged);
            // 
            // TB_RefreshRate1
            // 
            this.TB_RefreshRate1.Enabled = false;
            this.TB_RefreshRate1.Location = new System.Drawing.Point(137, 17);
            this.TB_RefreshRate1.Name = "TB_RefreshRate1";
            this.TB_RefreshRate1.Size = new System.Drawing.Size(82, 21);
            this.TB_RefreshRate1.TabIndex = 146;
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(228, 17);
            this.lb_HZ.Name = "lb_HZ";
            this.lb_HZ.Size = new System.Drawing.Size(51, 20);
            this.lb_HZ.TabIndex = 149;
            this.lb_HZ.Text = "Hz";
            this.lb_HZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(8, 17);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(89, 20);
            this.label_LEDRefreshRate50.TabIndex = 148;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(10, 126);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(138, 156);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 152);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.lb_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.cb_Occupy);
            this.groupBox_DataClock.Controls.Add(this.cb_Phase);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.cb_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(13, 13);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(301, 100);
            this.groupBox_DataClock.TabIndex = 346;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(231, 71);
            this.lb_OccupyPercent.Name = "lb_OccupyPercent";
            this.lb_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.lb_OccupyPercent.TabIndex = 98;
            this.lb_OccupyPercent.Text = "(25~75) %";
            this.lb_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_Occupy
            // 
            this.cb_Occupy.FormattingEnabled = true;
            this.cb_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.cb_Occupy.Location = new System.Drawing.Point(141, 71);
            this.cb_Occupy.Name = "cb_Occupy";
            this.cb_Occupy.Size = new System.Drawing.Size(83, 20);
            this.cb_Occupy.TabIndex = 97;
            this.cb_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.cb_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.cb_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // cb_Phase
            // 
            this.cb_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_Phase.FormattingEnabled = true;
            this.cb_Phase.Location = new System.Drawing.Point(141, 44);
            this.cb_Phase.Name = "cb_Phase";
            this.cb_Phase.Size = new System.Drawing.Size(82, 20);
            this.cb_Phase.TabIndex = 96;
            this.cb_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(233, 20);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // cb_ShiftClock
            // 
            this.cb_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_ShiftClock.FormattingEnabled = true;
            this.cb_ShiftClock.Location = new System.Drawing.Point(141, 18);
            this.cb_ShiftClock.Name = "cb_ShiftClock";
            this.cb_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.cb_ShiftClock.TabIndex = 94;
            this.cb_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(10, 20);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 90;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(10, 72);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(81, 20);
            this.label_Occupy50.TabIndex = 91;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(10, 46);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 92;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipCX5721
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.AliceBlue;
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Name = "UC_Capability_ChipCX5721";
            this.Size = new System.Drawing.Size(668, 400);
            this.groupBox_GrayClock.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GCLKPhase)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.groupBox_DataClock.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
