/*
 * Edits the clock, phase, duty and gray-depth settings of a scan board for one chip type and shows
 * the figures derived from them. Values reach the controls in two steps: the Init* methods build
 * the option lists and the static value maps, then the Update* methods select entries from them.
 * User edits go back through the Save* methods, which turn the displayed text into unit-cycle
 * numbers on the same ScanBoardProperty. While code is filling controls, _bInitControl is raised
 * so the change handlers do not write back. After most edits UpdateCapability recomputes figures
 * from the board and sender properties, raises CapValueChanged and picks a Scramble value from the
 * gray depth and GclkTemp.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Nova.Control;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.DataClass;
using Nova.Windows.Forms;

using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipRT5977 : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// One gray-depth option for ComboBox_GrayDepth. InitGrayDepth binds its properties by the
        /// strings "namemember" and "valuemember", so renaming either property breaks the binding
        /// without a compile error.
        /// </summary>
        private class GrayDepthPair
        {
            public string valuemember { get; set; }
            public string namemember { get; set; }
            
        }
        /// <summary>
        /// Supplies the clock that UpdateShiftClock uses to compute the displayed text when the
        /// board's DCLK unit cycle is not in the option map.
        /// </summary>
        ClockAndPhaseValue _clkAndPhase;
        ChipRT5977Info _chipInfo = null;
        /// <summary>
        /// Raised while code fills or selects control values. The Save* methods and the gray-depth
        /// handler check it and skip writing, so programmatic changes are not stored back as user
        /// edits.
        /// </summary>
        private bool _bInitControl = false;
        private ScanBoardProperty _scanBdProperty = null;
        SenderProperty _senderProperty = null;
        /// <summary>
        /// Maps each DCLK frequency string shown in comboBox_ShiftClock to its unit-cycle divisor.
        /// The list is static, so every instance of this control shares it, and each
        /// InitClockControl call clears and refills it.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        /// <summary>
        /// Same kind of map for comboBox_gclkFreq, rebuilt by InitGclkClockControl and shared by
        /// every instance.
        /// </summary>
        private static List<ShiftClockMapTable> stc_GCLKlockUnitCycle = new List<ShiftClockMapTable>();

        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// 获取或用户控件的数据
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            // Stores the board, makes sure it carries an extension property of this chip's type so
            // the later casts find one, and hands the board to the decode sub-control before
            // refreshing. UpdateParameters returns early unless SenderProperty is already set, and
            // the SenderProperty setter only refreshes the capability, so the controls are filled
            // here only when the sender was assigned first.
            set
            {
                _scanBdProperty = value;
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipRT5977RGBVExtendProperty();
                }
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                //update control value
                UpdateParameters();

                //update cap info
                UpdateCapability();
            }
        }
        /// <summary>
        /// Hides the base class event. Subscribers reached through the base type do not see raises
        /// from UpdateCapability.
        /// </summary>
        public new event EventHandler CapValueChanged = null;


        public ClockAndPhaseValue ClkAndPhase 
        {
            set {
                _clkAndPhase = value;
            }
        }
        public SenderProperty SenderProperty
        {
            // Only recomputes the capability, because the sender's FieldRate feeds the
            // refresh-rate figure; the controls are not reloaded.
            set
            {
                _senderProperty = value;
                //update cap info
                UpdateCapability();
            }
        }

        public UC_Capability_ChipRT5977()
        {
            InitializeComponent();

            // Sets the chip identifier used by the base class. The decode sub-control then gets
            // the language tables and the PWM flag from this chip's info, and its value-change
            // callback recomputes the capability here.
            this.ChipType = new ChipType(359, false);           //根据发送卡类型编辑
            this._chipInfo = new ChipRT5977Info();
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            this.uC_CapabilityDecode1.IsPWMChip = this._chipInfo.IsPWMChip;
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }

        void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        /// <summary>
        /// True only when this control's own parameter check and the decode sub-control's check
        /// both pass.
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
        #region UI事件
        /// <summary>
        /// Builds the GclkTemp and gray-depth option lists on load so they exist even before any
        /// board data is assigned; UpdateParameters builds them again when data arrives.
        /// </summary>
        private void UC_Capability_RT5977_Load(object sender, EventArgs e)
        {
            InitSubField();//添加动态刷节数

            InitGrayDepth();
        }
        
        /// <summary>
        /// Needs both the board and the sender. The Init* calls must come before the Update* calls,
        /// because the Update* methods look values up in the option lists and static maps that the
        /// Init* methods rebuild. InitSubField clears the GclkTemp selection, and
        /// UpdateGclkTempCombox later restores it.
        /// </summary>
        public void UpdateParameters()
        {
            if (_scanBdProperty == null || _senderProperty == null)
                return;

            InitClockControl();
            this.InitGclkClockControl();
            InitPhaseControl();
            //更新数据显示

            this.InitSubField();
            this.InitGrayDepth();

            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateOccupy();
            this.UpdateGclkTempCombox();
            this.UpdateGclk();
            uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
        }
        public void UpdateCapability()
        {
            if (_scanBdProperty == null || _senderProperty == null)
                return;

            // Recomputes the capability figures from the board and the sender's field rate before
            // the event is raised, so handlers read current values.
            this._chipInfo.ScanBdCap.UpdateParameters(this._scanBdProperty, _senderProperty.FieldRate);
            if (this.CapValueChanged != null)
            {
                this.CapValueChanged(this, new EventArgs());
            }
            // The refresh rate is RefNumPerVs times FieldRate, truncated to an integer; for
            // example 8 and 60 give "480".
            textBox_RefreshRate.Text = ((int)(_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate)).ToString();
            // Setting SelectedValue can raise SelectedIndexChanged, whose handler saves and calls
            // this method again. That nested call writes the same value back, so no further change
            // event follows.
            this.ComboBox_GrayDepth.SelectedValue=(_scanBdProperty.ChipPropey as ChipRT5977RGBVExtendProperty).GrayDepth.ToString();
            this.UpdateGclkTempCombox();

            // A negative efficiency is shown as 0. Otherwise the fraction is shown as a percentage
            // with two decimals, for example 0.8523 becomes "85.23%".
            float Def = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0f;
            label_BrightEcyValue.Text = (Def * 100).ToString("f2") + @"%";

            this.AsyncGrayBitFourToFiveAndScamAndGclkTemp();
        }

        /// <summary>
        /// Sets the chip property's Scramble from the pair of a gray-depth field and GclkTemp. The
        /// gray-depth field is taken from the stored GrayDepth by ByteOperation.GetBitsValue with
        /// arguments 5 and 4. The table holds gray-depth values 0 to 3, each with three GclkTemp
        /// values from the ComboBox_GclkTemp list. For example, gray depth 1 with GclkTemp 17 gives
        /// 64. For any pair not in the table, Scramble is left unchanged.
        /// </summary>
        public void AsyncGrayBitFourToFiveAndScamAndGclkTemp()
        {
            var grayDepth = ByteOperation.GetBitsValue((this._scanBdProperty.ChipPropey as ChipRT5977RGBVExtendProperty).GrayDepth, 5, 4);
            int gclkTemp = (this._scanBdProperty.ChipPropey as ChipRT5977RGBVExtendProperty).GclkTemp;
            Dictionary<GrayGclkCombo, int> dic = new Dictionary<GrayGclkCombo, int>
            {
                {new GrayGclkCombo(){GrayDepth=0,GclkTemp=17},32},
                {new GrayGclkCombo(){GrayDepth=0,GclkTemp=9},64},
                {new GrayGclkCombo(){GrayDepth=0,GclkTemp=5},128},
                {new GrayGclkCombo(){GrayDepth=1,GclkTemp=33},32},
                {new GrayGclkCombo(){GrayDepth=1,GclkTemp=17},64},
                {new GrayGclkCombo(){GrayDepth=1,GclkTemp=9},128},
                {new GrayGclkCombo(){GrayDepth=2,GclkTemp=65},32},
                {new GrayGclkCombo(){GrayDepth=2,GclkTemp=33},64},
                {new GrayGclkCombo(){GrayDepth=2,GclkTemp=17},128},
                {new GrayGclkCombo(){GrayDepth=3,GclkTemp=129},32},
                {new GrayGclkCombo(){GrayDepth=3,GclkTemp=65},64},
                {new GrayGclkCombo(){GrayDepth=3,GclkTemp=33},128}
            };
            var key = new GrayGclkCombo { GrayDepth = grayDepth, GclkTemp = gclkTemp };
            int value;
            // Lookup works with a newly built key only because GrayGclkCombo overrides Equals and
            // GetHashCode to compare by value.
            if (dic.TryGetValue(key, out value))
            {
                (this._scanBdProperty.ChipPropey as ChipRT5977RGBVExtendProperty).Scramble = (byte)value;
            }
        }

        /// <summary>
        /// Dictionary key made of a gray-depth value and a GclkTemp value. Two instances count as
        /// equal when both fields match, and the hash mixes both fields, so equal keys always hash
        /// alike.
        /// </summary>
        public class GrayGclkCombo
        {
            public int GrayDepth { get; set; }
            public int GclkTemp { get; set; }

            public override bool Equals(object obj)
            {
                var other = obj as GrayGclkCombo;
                return other != null && other.GrayDepth == GrayDepth && other.GclkTemp == GclkTemp;
            }

            public override int GetHashCode()
            {
                return (GrayDepth * 397) ^ GclkTemp;
            }
        }
        /// <summary>
        /// 保存数据
        /// </summary>
        public void SaveParameter()
        {
            // The order matters. SaveOccupy derives DclkHigh from DclkUnitCycle, which
            // SaveShiftClock sets, and SaveGclkOccupy derives GCLKDuty from GCLKRate, which
            // SaveGclkClock sets. Gray depth and GclkTemp are not written here; only their change
            // handlers write them.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveGclkClock();
            SaveGclkOccupy();
            SaveGCLKPhase();
            this.uC_CapabilityDecode1.SaveParameter();
        }
        /// <summary>
        /// 时钟变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            // After the DCLK unit cycle changes, the capability is recomputed and the decode
            // sub-control refreshes its allowed ranges.
            SaveShiftClock();
            UpdateCapability();
            this.uC_CapabilityDecode1.UpdateParamsRange();
        }
        /// <summary>
        /// DCLK相位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }
        /// <summary>
        /// DCLK占空比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The occupancy combo boxes accept typed text, so both the selection event and the
            // text event store the value.
            SaveOccupy();
        }
        /// <summary>
        /// DCLK占空比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_TextChanged(object sender, EventArgs e)
        {
            SaveOccupy();
        }

        /// <summary>
        /// GCLK频率
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_gclkFreq_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkClock();
            UpdateCapability();
            // Repaints the control after the GCLK frequency and capability have changed.
            this.Refresh();
        }

        /// <summary>
        /// GCLK相位
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_GCLKPhase_ValueChanged(object sender, EventArgs e)
        {
            SaveGCLKPhase();
        }

        /// <summary>
        /// GCLK占空比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWithTooltip_GCLKOccupy_TextChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        /// <summary>
        /// GCLK占空比
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBoxWithTooltip_GCLKOccupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGclkOccupy();
        }

        #endregion
        /// <summary>
        /// 初始化GclkTemp选项
        /// </summary>
        private void InitSubField()
        {
            // Lists 2^n + 1 for n = 2 to 7, giving 5, 9, 17, 33, 65 and 129. The items are stored
            // as ints, which SaveSubField relies on when it casts SelectedItem. Clearing the items
            // also clears any selection.
            ComboBox_GclkTemp.Items.Clear();
            for (int n = 2; n < 8; n++)
            {
                ComboBox_GclkTemp.Items.Add(Convert.ToInt32(Math.Pow(2, n) + 1));
            }
        }
        /// <summary>
        /// 初始化灰度级数选项
        /// </summary>
        private void InitGrayDepth()
        {
            // Builds the list only once. Later calls return as soon as a DataSource is set, so the
            // bound list and its selection survive repeated UpdateParameters calls.
            if (this.ComboBox_GrayDepth.DataSource != null)
            {
                return;
            }
            var value = this.ComboBox_GrayDepth.SelectedValue;
         
            // Each entry pairs a display label with the raw value stored in the chip property. For
            // example, "13-2" stores 17, and SaveGrayDepth puts 13, the part before the dash, into
            // the board's GrayDepth.
            var sour = new List<GrayDepthPair>();
            sour.Add(new GrayDepthPair() {namemember= "11",valuemember="0" });
            sour.Add(new GrayDepthPair() { namemember = "12-1", valuemember = "16" });
            sour.Add(new GrayDepthPair() { namemember = "12-2", valuemember = "1" });
            sour.Add(new GrayDepthPair() { namemember = "13-1", valuemember = "32" });
            sour.Add(new GrayDepthPair() { namemember = "13-2", valuemember = "17" });
            sour.Add(new GrayDepthPair() { namemember = "13-3", valuemember = "2" });
            sour.Add(new GrayDepthPair() { namemember = "14-1", valuemember = "48" });
            sour.Add(new GrayDepthPair() { namemember = "14-2", valuemember = "33" });
            sour.Add(new GrayDepthPair() { namemember = "14-3", valuemember = "18" });
            sour.Add(new GrayDepthPair() { namemember = "14-4", valuemember = "3" });
            sour.Add(new GrayDepthPair() { namemember = "15-1", valuemember = "49" });
            sour.Add(new GrayDepthPair() { namemember = "15-2", valuemember = "34" });
            sour.Add(new GrayDepthPair() { namemember = "15-3", valuemember = "19" });
            sour.Add(new GrayDepthPair() { namemember = "15-4", valuemember = "4" });
            sour.Add(new GrayDepthPair() { namemember = "16-1", valuemember = "50" });
            sour.Add(new GrayDepthPair() { namemember = "16-2", valuemember = "35" });
            sour.Add(new GrayDepthPair() { namemember = "16-3", valuemember = "20" });
            this.ComboBox_GrayDepth.DisplayMember = "namemember";
            this.ComboBox_GrayDepth.ValueMember = "valuemember";
            // Binding the DataSource raises selection events. The flag keeps SaveGrayDepth from
            // storing the first list entry over the board value, and any earlier selection is
            // restored afterwards.
            _bInitControl = true;
            this.ComboBox_GrayDepth.DataSource = sour;
            if (value != null)
                ComboBox_GrayDepth.SelectedValue = value;
            _bInitControl = false;
        }

        /// <summary>
        /// Selects the GclkTemp entry that matches the stored value. If no chip property of this
        /// type is present, a fresh default object supplies the value. The flag stops the handler
        /// from saving the selection back.
        /// </summary>
        private void UpdateGclkTempCombox()
        {
            if (this._scanBdProperty == null)
                return;
            _bInitControl = true;
            var prop = new ChipRT5977RGBVExtendProperty();
            var propx = _scanBdProperty.ChipPropey as ChipRT5977RGBVExtendProperty;
            if (propx != null)
            {
                prop = propx;
            }
            int chipDelay = prop.GclkTemp;
            // FindStringExact matches the whole text. It returns -1 when the stored GclkTemp is not
            // listed, which clears the selection.
            var index = this.ComboBox_GclkTemp.FindStringExact(chipDelay.ToString());
            this.ComboBox_GclkTemp.SelectedIndex = index;
            _bInitControl = false;
        }
        private void SaveGrayDepth()
        {
            if (_bInitControl || (_scanBdProperty == null))
                return;
            if (this.ComboBox_GrayDepth.SelectedIndex == -1)
            {
                return;
            }
            // Stores two values from one selection: the display label before the dash goes to the
            // board-level GrayDepth, and the bound value goes to the chip property. For example,
            // "14-3" stores 14 and 18.
            _scanBdProperty.GrayDepth = Convert.ToByte(this.ComboBox_GrayDepth.Text.Split('-')[0]);
            (_scanBdProperty.ChipPropey as ChipRT5977RGBVExtendProperty).GrayDepth = Convert.ToByte(this.ComboBox_GrayDepth.SelectedValue);
        }

        private void SaveSubField()
        {
            if (_bInitControl || (_scanBdProperty == null))
                return;
            if (this.ComboBox_GclkTemp.SelectedIndex == -1)
            {
                return;
            }
            // The cast works because InitSubField adds ints. The same number goes to both
            // SubFields and the chip property's GclkTemp.
            int chipType = (int)this.ComboBox_GclkTemp.SelectedItem;

            _scanBdProperty.SubFields = chipType;

            (_scanBdProperty.ChipPropey as ChipRT5977RGBVExtendProperty).GclkTemp = (byte)chipType;
        }
        /// <summary>
        /// 相位
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                //clear
                this.comboBox_Phase.Items.Clear();

                // Offers phases 0 to DclkUnitCycle - 1, so a unit cycle of 8 gives eight entries,
                // "0" to "7". The SelectedIndex of an entry equals its phase value.
                for (byte Index = 0;
                    Index < _scanBdProperty.DclkUnitCycle;
                    Index++)
                {
                    this.comboBox_Phase.Items.Add(

                        Index.ToString());

                }

            }
        }

        private void InitClockControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                //get max && min unit cycle
                byte min = 4;
                byte max = 64;

                // clear
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();

                float fClock;
                string sClock;

                // Walks divisors from 64 down to 4 and shows 125 / divisor with one decimal, so
                // the list runs from the lowest frequency up. Texts that repeat are skipped, so
                // the first and largest divisor keeps each text. For example, 64, 63, 62 and 61
                // all format as "2.0", so only 64 is kept, and a board unit cycle of 62 then has
                // no entry.
                for (int i = max; i >= min; i--)
                {
                    fClock = 125.0f / i;
                    sClock = fClock.ToString("f1");

                    if (this.comboBox_ShiftClock.Items.Contains(sClock) == false)
                    {
                        this.comboBox_ShiftClock.Items.Add(sClock);
                        ShiftClockMapTable tempMapTable;
                        tempMapTable.Value = (byte)i;
                        // UIValue is parsed from the same formatted string, so the exact float
                        // comparisons in the save code match the displayed text.
                        tempMapTable.UIValue = float.Parse(sClock);
                        stc_ShiftClockUnitCycle.Add(tempMapTable);
                    }
                }
            }

            _bInitControl = false;
        }

        private void InitGclkClockControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                //get max && min unit cycle
                byte min = 12;
                byte max = 32;
                int defaultindex = 10;
                int tempnum = 0;

                //clear
                comboBox_gclkFreq.Items.Clear();
                stc_GCLKlockUnitCycle.Clear();

                float fClock;
                string sClock;
                // Divisors 32 down to 12 all give distinct one-decimal texts, so no entry is
                // skipped and the item index of a divisor is 32 minus that divisor. tempnum counts
                // every pass, so the default index stays right only while no text repeats.
                for (int i = max; i >= min; i--)
                {
                    fClock = 125.0f / i;
                    sClock = fClock.ToString("f1");
                    if (comboBox_gclkFreq.Items.Contains(sClock) == false)
                    {
                        comboBox_gclkFreq.Items.Add(sClock);

                        ShiftClockMapTable tempMapTable;
                        tempMapTable.Value = (byte)i;
                        tempMapTable.UIValue = float.Parse(sClock);
                        stc_GCLKlockUnitCycle.Add(tempMapTable);
                        if(_scanBdProperty.GCLKRate == i)
                        {
                            defaultindex = tempnum;
                        }

                    }
                    tempnum++;
                   
                }
                // When GCLKRate is outside 12 to 32, index 10 is used, which is divisor 22 shown
                // as "5.7"; a GCLKRate of 25 selects index 7, shown as "5.0". The selection is
                // made under the raised flag, so it is not saved back.
                if (comboBox_gclkFreq.Items.Count > defaultindex)
                {
                    comboBox_gclkFreq.SelectedIndex = defaultindex;
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 更新时钟
        /// </summary>
        private void UpdateShiftClock()
        {
            byte unitCycle = _scanBdProperty.DclkUnitCycle;//dclk一个周期添加灰度级数计算而来
            int clk = _clkAndPhase.Clock;//时钟系统时钟
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool bFind = false;

                // Shows the map entry whose divisor equals the board's unit cycle. If none
                // matches, for example a skipped divisor such as 62, the text is computed from
                // _clkAndPhase.Clock divided by the unit cycle and the field is marked invalid.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == unitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bFind = true;
                        break;
                    }
                }

                if (bFind == false)
                {
                     float Div = clk / (float)unitCycle;
                    this.comboBox_ShiftClock.Text = Div.ToString("f1");

                    SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);

                }
            }

            _bInitControl = false;
        }
        /// <summary>
        /// 更新相位
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

                // A phase is valid only below the unit cycle, matching the 0 to DclkUnitCycle - 1
                // entries built by InitPhaseControl.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, true);
                }
            }

            _bInitControl = false;
        }

        /// <summary>
        /// 更新占空比
        /// </summary>
        private void UpdateOccupy()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                int Occupy = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = Occupy.ToString();
                // The valid duty range is 25 to 75 inclusive; the value is still shown when it is
                // outside that range.
                if ((Occupy > 75) || (Occupy < 25))
                {
                    SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, true);
                }
            }

            _bInitControl = false;
        }

        private void UpdateGclk()
        {
            _bInitControl = true;

            if (_scanBdProperty != null)
            {
                int phase = _scanBdProperty.GCLKPhase;
                // A phase outside 0 to 9 is shown as 5, keeping within the numericUpDown_GCLKPhase
                // range set in the designer.
                if (phase < 0 || phase > 9)
                {
                    phase = 5;
                }
                this.numericUpDown_GCLKPhase.Value = phase;

                int dHigh = _scanBdProperty.GCLKDuty;
                int dUnitCyc = _scanBdProperty.GCLKRate;
                // Starts from the truncated percentage, then replaces it with 25, 50 or 75 when
                // that preset, rounded to whole unit cycles, gives the stored duty exactly. For
                // example, rate 25 and duty 6 give 24 at first, then 25 because 25 * 25 / 100 =
                // 6.25 rounds to 6.
                int occupy = (int)((dHigh / (float)dUnitCyc) * 100);
                foreach (int v in new int[] { 25, 50, 75 })
                {
                    if (Convert.ToByte(((float)v * dUnitCyc) / (100)) == dHigh)
                    {
                        occupy = v;
                    }
                }
                this.comboBoxWithTooltip_GCLKOccupy.Text = GetRealValue(occupy).ToString();
            }

            _bInitControl = false;
        }
        /// <summary>
        /// Snaps a percentage to one of 25, 50 or 75. Values within one of a preset become that
        /// preset, values above 76 or below 24 become 50, and anything between, such as 60, falls
        /// through to the final 50. The conditions never overlap, so their order does not matter.
        /// </summary>
        private int GetRealValue(int occupy)
        {
            Dictionary<Func<bool>, int> dic = new Dictionary<Func<bool>, int>
            {
                {()=> occupy>76 || occupy<24, 50},
                {()=> occupy<=76 && occupy>=74, 75},
                {()=> occupy<=51 && occupy>=49, 50},
                {()=> occupy<=26 && occupy>=24, 25}
            };
            foreach (var key in dic.Keys)
            {
                if (key())
                    return dic[key];
            }
            return 50;
        }
        /// <summary>
        /// 保存更改时钟
        /// </summary>
        private void SaveShiftClock()
        {
            if (_bInitControl == false)
            {
                try
                {
                    if (this.comboBox_ShiftClock.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // Maps the selected text back to its divisor through the static list.
                        // Every combo entry was added together with a list entry, so a selected
                        // text always finds one.
                        float fShiftClock = float.Parse(this.comboBox_ShiftClock.Text);

                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                        {

                            if (stc_ShiftClockUnitCycle[i].UIValue == fShiftClock)
                            {
                                _scanBdProperty.DclkUnitCycle
                                    = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }

                        // InitPhaseControl rebuilds the phase list for the new unit cycle, which
                        // drops the selection. The old index is restored, or capped to the last
                        // entry when it is no longer below the unit cycle, and the result is
                        // stored as DclkPhase.
                        int TempPhase = comboBox_Phase.SelectedIndex;

                        InitPhaseControl();

                        if (TempPhase >= _scanBdProperty.DclkUnitCycle)
                        {
                            this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            this.comboBox_Phase.SelectedIndex = TempPhase;
                        }

                        _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;

                        SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // Any parse or conversion failure marks the frequency invalid and shows the
                    // exception message instead of storing a value.
                    SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存更改时钟
        /// </summary>
        private void SaveGclkClock()
        {
            if (_bInitControl == false)
            {
                try
                {
                    if (this.comboBox_gclkFreq.SelectedIndex == -1)
                    {
                        return;
                    }

                    if (_scanBdProperty != null)
                    {
                        // Stores the divisor whose formatted frequency equals the selected text.
                        // The field is marked valid once the selection has been handled.
                        float fGclkFreq = float.Parse(this.comboBox_gclkFreq.Text);

                        for (int i = 0; i < stc_GCLKlockUnitCycle.Count; i++)
                        {

                            if (stc_GCLKlockUnitCycle[i].UIValue == fGclkFreq)
                            {
                                _scanBdProperty.GCLKRate = stc_GCLKlockUnitCycle[i].Value;
                                break;
                            }
                        }
                    }

                    SetParametesValid(SBCapNameType.GclkFreq, this.comboBox_gclkFreq, true);
                }
                catch (Exception ex)
                {
                    SetParametesValid(SBCapNameType.GclkFreq, this.comboBox_gclkFreq, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }

        }

        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl == false)
            {
                try
                {
                    float fOccupy;
                    // When the text does not parse, fOccupy stays 0, falls below 25, and is stored
                    // as 75 while the field is marked invalid; out-of-range numbers are handled
                    // the same way.
                    float.TryParse(this.comboBox_Occupy.Text, out fOccupy);
                    {

                        if ((fOccupy > 75) || (fOccupy < 25))
                        {
                            fOccupy = 75;
                            SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.Occupy, this.comboBox_Occupy, true);
                        }
                    }
                    if (_scanBdProperty != null)
                    {
                       _scanBdProperty.DclkHighRatio = (byte)fOccupy;
                        // The high time in unit cycles is rounded by Convert.ToByte and capped at
                        // DclkUnitCycle - 1 so that some low time remains. For example, 75% of 4
                        // gives 3, and 50% of 5 gives 2.5, which rounds to 2.
                        byte u8Value = Convert.ToByte(fOccupy * _scanBdProperty.DclkUnitCycle / 100.0f);

                        u8Value = (byte)Math.Min(u8Value, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = u8Value;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存相位
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl == false)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                }
            }
        }
        private void SaveGCLKPhase()
        {
            if (_bInitControl == false)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.GCLKPhase = (byte)this.numericUpDown_GCLKPhase.Value;
                }
            }
        }
        private void SaveGclkOccupy()
        {
            if (_bInitControl == false)
            {
                if (_scanBdProperty != null)
                {
                    float fOccupy;
                    float.TryParse(this.comboBoxWithTooltip_GCLKOccupy.Text, out fOccupy);

                    // Values outside 25 to 75 only mark the field invalid and leave GCLKDuty
                    // unchanged.
                    if ((fOccupy > 75) || (fOccupy < 25))
                    {
                        SetParametesValid(SBCapNameType.GclkOccupy, this.comboBoxWithTooltip_GCLKOccupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.GclkOccupy, this.comboBoxWithTooltip_GCLKOccupy, true);
                        // The duty in GCLK unit cycles is the percentage of GCLKRate rounded by
                        // Convert.ToByte; for example, 50% of 25 gives 12.5, which rounds to 12.
                        byte num = Convert.ToByte(fOccupy * _scanBdProperty.GCLKRate / 100.0f);
                        _scanBdProperty.GCLKDuty = num;
                    }
                }
            }
        }
        /// <summary>
        /// Writes the numeric gray depth straight into the chip property unless code is filling
        /// controls. The capability is recomputed in either case.
        /// </summary>
        void numericUpDown_grayLow_ValueChanged(object sender, EventArgs e)
        {
            if (_bInitControl == false)
            {
                if (_scanBdProperty != null)
                {
                    (_scanBdProperty.ChipPropey as ChipRT5977RGBVExtendProperty).GrayDepth =
                        (byte)this.numericUpDown_GrayDepth.Value;
                }
            }

            UpdateCapability();
        } 
        /// <summary>
        /// Saves the gray-depth selection and then recomputes the capability, which also re-derives
        /// Scramble from the new value.
        /// </summary>
        private void ComboBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGrayDepth();
            this.UpdateCapability();
        }

        /// <summary>
        /// Saves the GclkTemp choice into SubFields and the chip property, then recomputes the
        /// capability and Scramble.
        /// </summary>
        private void ComboBox_GclkTemp_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.SaveSubField();
            UpdateCapability();
        }
    }
}
