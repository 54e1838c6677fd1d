/*
 * Edits one scan board's drive settings and shows the derived brightness efficiency and minimum OE
 * width. The settings are refresh rate, gray scale and its realize type, parts per refresh, shift
 * clock, phase, duty ratio and low-gray compensation. Setting ScanBdProperty and then
 * SenderProperty runs UpdateParameters, which first fills each list (the Init methods) and then
 * selects the stored values (the Update methods) while _bInitControl is raised, so most Save
 * methods reached from the change handlers return early. A user change runs the matching Save
 * method, which writes into the shared ScanBoardProperty; UpdateCapability then recomputes the
 * outputs and raises CapValueChanged. ScanBdProperty must be set before SenderProperty, because
 * UpdateParameters reads _scanBdProperty members directly.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.Files;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.ChipFile;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Exported through MEF under the UC_Capability_Base contract, so imports of that base type can
    /// receive this control rather than imports of its own type.
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipMBI5034B : UC_Capability_Base, UI.NewChip.ICapabilityUserControl
    {
        #region 成员
        /// <summary>
        /// Multiplier between RefNumPerVs and the shown refresh rate: rate = RefNumPerVs ×
        /// REFRESH_MULTIPLY × FieldRate. It starts at 4 and SavePatrNumPerRef replaces it with the
        /// chosen part count, so the same RefNumPerVs shows a different rate once the part count
        /// changes.
        /// </summary>
        int REFRESH_MULTIPLY = 4;

        /// <summary>
        /// Chip description created in the constructor; its ScanBdCap is the capability object that
        /// UpdateCapability asks for brightness efficiency and minimum OE.
        /// </summary>
        ChipMBI5034BInfo _chipInfo = null;
        /// <summary>
        /// The scan board settings this control reads and writes in place; null until the
        /// ScanBdProperty setter runs, and most Init and Update methods need it set first.
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// Supplies FieldRate for the refresh list and the capability calculation; until it is set
        /// the refresh list stays empty and UpdateCapability does nothing.
        /// </summary>
        private SenderProperty _senderProperty = null;

        /// <summary>
        /// Working copies of gray mode, bit depth and realize type, filled from the scan board by
        /// the Update methods and from the combo boxes by the Save methods before being written
        /// back.
        /// </summary>
        GrayModeType _grayMode = GrayModeType.Balance;
        byte _grayBits = 8;
        GrayRealizeType _grayRealizeType = GrayRealizeType.GrayInsert1;

        /// <summary>
        /// Set through ClkAndPhase; only UpdateShiftClock reads it, to show a frequency when the
        /// stored cycle count has no entry in the shift-clock table.
        /// </summary>
        ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Raised while a method sets combo box contents or selections from stored values, so the
        /// change handlers those assignments fire do not write the values back; most Save methods
        /// return at once while it is true.
        /// </summary>
        bool _bInitControl = false;

        /// <summary>
        /// Maps each shift-clock text in the combo box to the cycle count it stands for. Being
        /// static, all instances share one list; InitClockControl clears it and refills it with the
        /// same entries each time.
        /// </summary>
        static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        /// <summary>
        /// Data source for the gray scale combo box; each entry is a ComboBoxDataSet whose Data is
        /// a GrayLightScale, shown through DisplayMember Name and selected through ValueMember
        /// Data.
        /// </summary>
        BindingSource _grayScaleDs = new BindingSource();

        #endregion

        #region 事件定义

        //输入项更改时触发，在AfterChangeScanBoardProperty事件后触发
        public event EventHandler CapValueChanged = null;
      
        #endregion

        #region 构造函数

        /// <summary>
        /// 初始化
        /// </summary>
        public UC_Capability_ChipMBI5034B()
        {
            InitializeComponent();

            this.ChipType = ChipType.Chip_MBI5034B;

            // The chip description must exist before the decode child reads IsPWMChip from it
            // below.
            _chipInfo = new ChipMBI5034BInfo();

            // The decode child gets the language tables before anything else is passed to it.
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // The decode child calls back through this delegate when its own inputs change, so the
            // outputs here are recomputed from its values as well.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            this.DoubleBuffered = true;//用户控件显示要界面刷新效果
        }

        #endregion

        #region 属性

        /// <summary>
        /// 更新界面输入项。
        /// </summary>
        public virtual void UpdateParameters()
        {
            //初始化控件
            UpdateOEDiscriptionItemList();

            // Lists are filled before any value is selected, because the Update methods below pick
            // items by value or index. Refresh rates are built with the current REFRESH_MULTIPLY,
            // which is 4 until a part count has been saved.
            InitRefreshRateControl(REFRESH_MULTIPLY);
            // selectedLast is false here because UpdateGrayConrol selects the gray scale
            // afterwards from the stored depth and mode.
            InitGrayControl(_scanBdProperty.GrayRealize, false);
            InitGrayRealizeType();
            InitClockControl();
            InitPhaseControl();
            InitPartNumPerRef();

            //更新控件值
            GetGrayBitsAndModeFromSubFiled();
            // UpdateGrayConrol overwrites _grayBits and _grayMode from GrayDepth and GrayMode, so
            // the values derived from the subfield parts on the previous line are replaced before
            // they are shown.
            UpdateGrayConrol();
            UpdateGrayRealizeType();
            // Selecting a part count raises the part combo handler, whose SavePatrNumPerRef does
            // not test _bInitControl, so the subfield split and REFRESH_MULTIPLY can be rewritten
            // here before UpdateRefreshRate shows the rate.
            UpdatePatrNumPerRef();
            UpdateRefreshRate();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateLowGrayCompensation();
            UpdatePatrNumPerRef();

            // The decode child loads its values from the same ScanBoardProperty it received in the
            // ScanBdProperty setter.
            this.uC_CapabilityDecode1.UpdateParameters();
            UpdateCapability();
        }

        /// <summary>
        /// Writes the current selections back into the scan board settings and then the decode
        /// child's. The shift clock is saved before the phase, because SaveShiftClock rebuilds the
        /// phase list and reselects the phase that SavePhase then stores. Low-gray compensation is
        /// not saved here; its value-changed handler saves it.
        /// </summary>
        public void SaveParameter()
        {
            SaveRefreshRate();
            SaveGrayScale();
            SaveGrayRealizeType();

            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();

            this.uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 更新界面输出项。
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Nothing is computed until both the scan board and sender settings are present.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                IScanBoardNewCapability sbcap = this.ScanBdCapability;

                // The capability object recalculates from the scan board settings and the sender
                // field rate; on failure the outputs keep their old text and CapValueChanged is
                // not raised.
                if (!sbcap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate))
                {
                    return;
                }

                if (CapValueChanged != null)
                    CapValueChanged(this, new EventArgs());

                // Efficiency arrives as a fraction: 0.8234 becomes 82.34 and is shown as "82.34%";
                // a negative result is shown as 0.00%.
                float beValue = sbcap.BrightEfficiency * 100;
                beValue = beValue >= 0 ? beValue : 0;
                label_BrightEcyValue.Text = beValue.ToString("f2") + "%";

                // The minimum OE row is hidden when the capability has no such value; a negative
                // width is shown as 0 ns.
                label_MinOEVaue.Visible = sbcap.IsHasMinimumOE;
                label_MinOE36.Visible = sbcap.IsHasMinimumOE;
                if (sbcap.IsHasMinimumOE)
                {
                    int minoe = sbcap.MinimumOE > 0 ? sbcap.MinimumOE : 0;
                    label_MinOEVaue.Text = minoe.ToString() + " ns";
                    comboBox_RefreshRate.Enabled = true;                 
                }

            }
        }

        #endregion

        #region 其它内部方法

        /// <summary>
        /// 判断区分超出范围与零时的值。
        /// </summary>
        /// <param name="ctrl"></param>
        /// <param name="minValue">最小值</param>
        /// <param name="maxValue">最大值</param>
        /// <param name="realValue">实际值</param>
        /// <param name="isValidate">是否超出范围</param>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Only NumericUpDown controls are checked; for any other control isValidate stays true
            // and nothing changes.
            isValidate = true;

            if (ctrl is NumericUpDown)
            {
                bool bsetRange = false;

                NumericUpDown numCtrl = (NumericUpDown)ctrl;

                // An out-of-range value widens the bound it crosses so that assigning Value cannot
                // throw, and the control turns red. With range 0 to 16, a stored 20 sets Maximum
                // to 20 and reports invalid; a stored 5 restores 0 to 16 and reports valid.
                if (realValue > maxValue)
                {
                    numCtrl.Maximum = realValue;

                    bsetRange = true;
                }
                else if (realValue < minValue)
                {
                    numCtrl.Minimum = realValue;

                    bsetRange = true;
                }
                else
                {
                    numCtrl.Maximum = maxValue;
                    numCtrl.Minimum = minValue;
                }

                if (bsetRange)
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
        /// Copies this control's OE description list into a static member of
        /// ChipMBI5034BScannerCapability, so the assignment applies to that class as a whole, not
        /// only to this control.
        /// </summary>
        private void UpdateOEDiscriptionItemList()
        {
            ChipMBI5034BScannerCapability.OEDiscriptionItemList = this.OEDiscriptionItemList;
        }

        /// <summary>
        /// 初始化刷新率控件
        /// </summary>
        /// <param name="partNum"></param>
        private void InitRefreshRateControl(int partNum)
        {
            // The list is cleared first, so without both property objects it stays empty.
            this.comboBox_RefreshRate.Items.Clear();

            if (_scanBdProperty == null || _senderProperty == null)
            {
                return;
            }

            int minRate = 200;
            // Offers 200 rates, each a whole multiple of FieldRate × partNum: with FieldRate 60
            // and partNum 4 the items are 240, 480, … up to 48000. Items are boxed ints;
            // SaveRefreshRate parses the combo text back to an int.
            for (int rate = 1; rate <= minRate; ++rate)
            {
                this.comboBox_RefreshRate.Items.Add(rate * _senderProperty.FieldRate*partNum);
            }
        }
        /// <summary>
        /// 初始化画面灰度控件
        /// </summary>
        private void InitGrayControl(GrayRealizeType grayRealize, bool selectedLast)
        {
            // Raised while the data source is replaced, so comboBox_GrayScale_SelectedIndexChanged
            // ignores the selection changes this causes.
            _bInitControl = true;

            // The current selection is kept before clearing so it can be restored when
            // selectedLast is true.
            object grayScaleMngValue = this.comboBox_GrayScale.SelectedValue;

            _grayScaleDs.Clear();
            this.comboBox_GrayScale.DisplayMember = "Name";
            this.comboBox_GrayScale.ValueMember = "Data";

            int minGray = 8;
            int maxGray = 16;

            bool bIsSupport18Bit = false;
            // GrayInsert3 offers depths 13 to 15 and adds a BalanceWithExtend entry before the
            // other three modes. Other realize types offer depths 8 to 16 with Basic, Balance and
            // Enhance, which gives 27 entries against 12 for GrayInsert3.
            if (grayRealize == GrayRealizeType.GrayInsert3)
            {
                minGray = 13;
                maxGray = 15;
                bIsSupport18Bit = true;
            }

            for (int gray = minGray; gray <= maxGray; ++gray )
            {
                GrayLightScale scale = null;
                string displayString = "";
                ComboBoxDataSet data = null;

                if (bIsSupport18Bit)
                {
                    scale = new GrayLightScale(GrayModeType.BalanceWithExtend, (byte)gray);
                    displayString = GetGrayScaleDisplayString(scale.GrayMode, scale.GrayBit);
                    data = new ComboBoxDataSet(displayString, scale);
                    _grayScaleDs.Add(data);
                }


                scale = new GrayLightScale(GrayModeType.Basic, (byte)gray);
                displayString = GetGrayScaleDisplayString(scale.GrayMode, scale.GrayBit);
                data = new ComboBoxDataSet(displayString, scale);  
                _grayScaleDs.Add(data);

                scale = new GrayLightScale(GrayModeType.Balance, (byte)gray);
                displayString = GetGrayScaleDisplayString(scale.GrayMode, scale.GrayBit);
                data = new ComboBoxDataSet(displayString, scale);
                _grayScaleDs.Add(data);

                scale = new GrayLightScale(GrayModeType.Enhance, (byte)gray);
                displayString = GetGrayScaleDisplayString(scale.GrayMode, scale.GrayBit);
                data = new ComboBoxDataSet(displayString, scale);
                _grayScaleDs.Add(data);
            }

            this.comboBox_GrayScale.DataSource = _grayScaleDs;

            // The flag drops before the old selection is restored, so restoring it runs the gray
            // scale handler, which validates and saves the choice.
            _bInitControl = false;

            if (grayScaleMngValue != null && selectedLast)
            {
                int srchItemIndex = -1;

                for (int i = 0; i < _grayScaleDs.Count; ++i)
                {
                    ComboBoxDataSet item = (ComboBoxDataSet)_grayScaleDs[i];
                    GrayLightScale itemValue = (GrayLightScale)item.Data;

                    // The stored value and the new entries are different instances, so a match is
                    // found only if GrayLightScale.Equals compares their contents.
                    if (itemValue.Equals(grayScaleMngValue))
                    {
                        srchItemIndex = i;
                        break;
                    }
                }

                if (srchItemIndex != -1)
                {

                    this.comboBox_GrayScale.SelectedValue = grayScaleMngValue;
                }
                else
                {

                    // When the previous scale is no longer offered, the second-to-last entry is
                    // chosen. That is the Balance entry at the highest depth: 16 bits in the
                    // general list, 15 bits for GrayInsert3.
                    int count = this.comboBox_GrayScale.Items.Count;
                    if (count >= 2)
                    {
                        this.comboBox_GrayScale.SelectedIndex = count - 2;
                    }

                }
            }

        }

        /// <summary>
        /// Builds the label as the mode name, a space and 2 to the power of the depth; Balance at
        /// 14 bits gives the Balance name followed by " 16384". GrayModeName indexes are 0 Basic, 1
        /// Balance, 2 Enhance and 3 BalanceWithExtend; any other mode gets an empty name.
        /// </summary>
        private string GetGrayScaleDisplayString(GrayModeType grayMode, byte grayBit)
        {
            string grayMode_html = "";
            if (grayMode == GrayModeType.BalanceWithExtend)
            {
                grayMode_html = UC_Capability_ChipMBI5034B.GrayModeName[3];
            }
            else if (grayMode == GrayModeType.Basic)
            {
                grayMode_html = UC_Capability_ChipMBI5034B.GrayModeName[0];
            }
            else if (grayMode == GrayModeType.Balance)
            {
                grayMode_html = UC_Capability_ChipMBI5034B.GrayModeName[1];
            }
            else if (grayMode == GrayModeType.Enhance)
            {
                grayMode_html = UC_Capability_ChipMBI5034B.GrayModeName[2];
            }

            return grayMode_html + " " + Math.Pow(2, grayBit);
        }

        /// <summary>
        /// Offers powers of two as part counts: 1 to 32 for GrayInsert1 and GrayInsert2, and 1 to 8
        /// otherwise. Items are boxed ints, which SavePatrNumPerRef and UpdatePatrNumPerRef cast
        /// and compare directly.
        /// </summary>
        private void InitPartNumPerRef()
        {
            this.comboBox_partNumPerRef.Items.Clear();

            if (_scanBdProperty.GrayRealize == GrayRealizeType.GrayInsert1 ||
                _scanBdProperty.GrayRealize == GrayRealizeType.GrayInsert2)
            {
                this.comboBox_partNumPerRef.Items.Add(1);
                this.comboBox_partNumPerRef.Items.Add(2);
                this.comboBox_partNumPerRef.Items.Add(4);
                this.comboBox_partNumPerRef.Items.Add(8);
                this.comboBox_partNumPerRef.Items.Add(16);
                this.comboBox_partNumPerRef.Items.Add(32);
            }
            else
            {
                this.comboBox_partNumPerRef.Items.Add(1);
                this.comboBox_partNumPerRef.Items.Add(2);
                this.comboBox_partNumPerRef.Items.Add(4);
                this.comboBox_partNumPerRef.Items.Add(8);
            }
        }
        /// <summary>
        /// 初始化画面灰度控件
        /// </summary>
        private void InitGrayRealizeType()
        {
            // The box shows the DisplayName of each GrayRealizeDisplay item.
            this.comboBox_grayRealType.Items.Clear();
            this.comboBox_grayRealType.DisplayMember = "DisplayName";

            foreach (GrayRealizeType ignoreGrayType in Enum.GetValues(typeof(GrayRealizeType)))
            {
                // GrayInsert4 and GrayInsert5 are never listed; GrayInsert3 is left out when the
                // module's driver chip is one of the seven types named here.
                if ((((_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5166)
                    || (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5266)
                    || (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_SM16017S)
                    || (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5125A)
                    || (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124A)
                    || (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5124New)
                    || (_scanBdProperty.StandardLedModuleProp.DriverChipType == ChipType.Chip_MBI5325D_DPWM))
                    && ignoreGrayType == GrayRealizeType.GrayInsert3)
                    || ignoreGrayType == GrayRealizeType.GrayInsert4)
                {

                    continue;

                }
                else if(ignoreGrayType==GrayRealizeType.GrayInsert5)
                {
                    continue;
                }
                // The label comes from GrayRealizeName indexed by the enum's integer value, so
                // that array needs an entry at each listed value.
                this.comboBox_grayRealType.Items.Add(new GrayRealizeDisplay(ignoreGrayType, UC_Capability_ChipMBI5034B.GrayRealizeName[(int)ignoreGrayType]));
            }

            if (_scanBdProperty != null)
            {
                this.comboBox_grayRealType.Enabled = true;
            }
        }

        /// <summary>
        /// Lists shift-clock frequencies as 125 divided by a cycle count from 64 down to 4, to one
        /// decimal, so the list runs from lowest to highest frequency. Where counts round to the
        /// same text, the first and larger count is kept: 64 to 61 all give "2.0", so "2.0" maps to
        /// 64. Cycle 5 gives "25.0" and cycle 10 gives "12.5".
        /// </summary>
        private void InitClockControl()
        {
            //初始化控件
            if (_scanBdProperty != null)
            {
                byte minCycle = 4;
                byte maxCycle = 64;

                this.comboBox_ShiftClock.Items.Clear();
                UC_Capability_ChipMBI5034B.stc_ShiftClockUnitCycle.Clear();
                for (int i = maxCycle; i >= minCycle; --i)
                {
                    float MHz_sc_cfg = 125f / i;

                    string strMHz_sc_cfg = MHz_sc_cfg.ToString("f1");
                    if (!this.comboBox_ShiftClock.Items.Contains(strMHz_sc_cfg))
                    {
                        this.comboBox_ShiftClock.Items.Add(strMHz_sc_cfg);

                        ShiftClockMapTable mapTable = new ShiftClockMapTable();
                        mapTable.Value = (byte)i;
                        // UIValue is parsed back from the displayed text, so SaveShiftClock can
                        // compare it exactly with float.Parse of the selected text.
                        mapTable.UIValue = float.Parse(strMHz_sc_cfg);
                        UC_Capability_ChipMBI5034B.stc_ShiftClockUnitCycle.Add(mapTable);
                    }
                }
            }
        }

        /// <summary>
        /// Offers phases 0 to DclkUnitCycle − 1 as strings, so an item's index equals its phase;
        /// SavePhase and SaveShiftClock rely on this by storing SelectedIndex. A cycle of 10 gives
        /// "0" to "9".
        /// </summary>
        private void InitPhaseControl()
        {
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; ++i)
                {
                    this.comboBox_Phase.Items.Add(i.ToString());
                }
            }
        }
        /// <summary>
        /// 更新刷新率
        /// </summary>
        private void UpdateRefreshRate()
        {
            _bInitControl = true;

            if (_scanBdProperty != null && _senderProperty != null)
            {
                bool bUpdated = true;
                if (bUpdated)
                {
                    bUpdated = (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ScanGlobe) ? false : true;
                }

                if (bUpdated)
                {
                    // Shows RefNumPerVs × REFRESH_MULTIPLY × FieldRate; for example 2 × 4 × 60 =
                    // 480.
                    this.comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs*REFRESH_MULTIPLY* _senderProperty.FieldRate).ToString();
                }
                else
                {
                    this.comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
                }
            }

            _bInitControl = false;
        }

        private void UpdateShiftClock()
        {
            _bInitControl = true;

            //初始化控件
            if (_scanBdProperty != null)
            {
                bool bmatchValue = false;
                // Finds the table entry whose cycle count equals DclkUnitCycle and shows its text.
                for (int i = 0; i < UC_Capability_ChipMBI5034B.stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (UC_Capability_ChipMBI5034B.stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = UC_Capability_ChipMBI5034B.stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        bmatchValue = true;
                        break;
                    }
                }

                // Without an entry, the frequency is computed from _clkAndPhase.Clock and the
                // field is marked invalid. This happens for a count outside 4 to 64, or for one
                // such as 63 whose text was taken by a larger count.
                if (!bmatchValue)
                {
                    float fScanframeClock = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = fScanframeClock.ToString("f1");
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
        /// Shows the stored phase and marks it invalid when it is not below the cycle count; phase
        /// 10 with a cycle of 10 fails, since the phase list then ends at 9.
        /// </summary>
        private void UpdatePhaseControl()
        {
            _bInitControl = true;

            //初始化控件
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();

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
        /// Shows the stored duty ratio; 25 to 75 inclusive counts as valid, matching the range
        /// label beside the box.
        /// </summary>
        private void UpdateDutyControl()
        {
            _bInitControl = true;

            //初始化控件
            if (_scanBdProperty != null)
            {
                int duty = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = duty.ToString();

                if (duty > 75 || duty < 25)
                {
                    SetParametesValid(SBCapNameType.DutyRatio, this.comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DutyRatio, this.comboBox_Occupy, true);
                }
            }

            _bInitControl = false;
        }

        private void UpdateGrayConrol()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;

            _grayBits = _scanBdProperty.GrayDepth;
            _grayMode = _scanBdProperty.GrayMode;

            // Selects the entry built from the stored depth and mode; the match depends on
            // GrayLightScale's equality.
            this.comboBox_GrayScale.SelectedValue = new GrayLightScale(_grayMode, _grayBits);

            _bInitControl = false;
        }
        /// <summary>
        /// 更新画面灰度实现技术。
        /// </summary>

        private void UpdateGrayRealizeType()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _bInitControl = true;

            _grayRealizeType = _scanBdProperty.GrayRealize;
            // The new GrayRealizeDisplay is matched through its Equals override, which compares
            // only the realize type, so the name passed here does not affect the match.
            this.comboBox_grayRealType.SelectedItem = new GrayRealizeDisplay(_grayRealizeType, UC_Capability_ChipMBI5034B.GrayRealizeName[(int)_grayRealizeType]);

            _bInitControl = false;
        }
        /// <summary>
        /// For GrayInsert3 the count comes from the OE description and replaces SubFields before
        /// the checks below; for other types the stored count is selected in the combo box.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            // SubFields is passed by ref, so SelectedDisplayPartNumber can overwrite the stored
            // count directly.
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            
             if (this.comboBox_partNumPerRef.Items.Count == 0)
                InitPartNumPerRef();

            // Items are boxed ints in ascending order, so the last one is the largest choice: 32
            // or 8 depending on the realize type.
            int maxvalue = (int)this.comboBox_partNumPerRef.Items[this.comboBox_partNumPerRef.Items.Count - 1];

            // A stored count above every choice, such as 16 with the list ending at 8, selects the
            // last item. A count missing from the list, such as 3, selects 8, which both lists
            // contain.
            if (_scanBdProperty.SubFields > maxvalue)
            {
                this.comboBox_partNumPerRef.SelectedIndex = this.comboBox_partNumPerRef.Items.Count - 1;
            }
            else
            {
                int find = this.comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                if (find == -1)
                {
                    this.comboBox_partNumPerRef.SelectedItem = 8;
                }
                else
                {
                    this.comboBox_partNumPerRef.SelectedIndex = find;
                }
            }
        }

        /// <summary>
        /// The control is disabled when the driver chip type is ChipType.Chip_RT5924. For other
        /// types the stored value is shown and checked against 0 to 16 through SetValidateControl.
        /// </summary>
        private void UpdateLowGrayCompensation()
        {
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_RT5924)
            {
                _bInitControl = true;

                if (_scanBdProperty != null)
                {
                    byte lowGrayValue = this._scanBdProperty.LowGrayCompensation;

                    bool bValidate = true;
                    SetValidateControl(this.numericUpDown_lowGrayCompensation, 0, 16, _scanBdProperty.LowGrayCompensation, ref bValidate);
                    SetParametesValid(SBCapNameType.LowGrayCompensation, this.numericUpDown_lowGrayCompensation, bValidate);
                }

                this.label_lowGrayCompensation.Enabled = true;
                this.numericUpDown_lowGrayCompensation.Enabled = true;

                _bInitControl = false;
            }
            else
            {
                this.label_lowGrayCompensation.Enabled = false;
                this.numericUpDown_lowGrayCompensation.Enabled = false;

                _bInitControl = false;
            }

        }


        //根据亮点时钟配置得到灰度级和灰度模式
        private void GetGrayBitsAndModeFromSubFiled()
        {
            // The defaults of 8 bits and Balance remain when there is no scan board or no subfield
            // array.
            _grayBits = 8;
            _grayMode = GrayModeType.Balance;
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.SubFieldPart != null)
                {
                    int eliminationModeValue = 0;
                    // The subfield parts are summed into one count (parts 4, 4 and 0 give 8), and
                    // the capability class maps that total to a depth and mode.
                    for (int i = 0; i < _scanBdProperty.SubFieldPart.Length; ++i)
                    {
                        eliminationModeValue += _scanBdProperty.SubFieldPart[i];
                    }

                    ChipMBI5034BScannerCapability.GetGrayScaleAndMode(eliminationModeValue, out _grayBits, out _grayMode);
                }
            }
        }
        /// <summary>
        /// Converts the chosen rate back to RefNumPerVs by integer division: 480 / 60 / 4 = 2, and
        /// 500 also gives 2 because remainders are dropped. A result of 0 is raised to 1. Empty
        /// text, or a result above 255 that makes Convert.ToByte throw, is reported in a message
        /// box.
        /// </summary>
        private void SaveRefreshRate()
        {
            if (_bInitControl) return;

            try
            {
                int refreshRate = int.Parse(this.comboBox_RefreshRate.Text);
                if (_senderProperty != null && _scanBdProperty != null)
                {
                    _scanBdProperty.RefNumPerVs = Convert.ToByte(refreshRate / _senderProperty.FieldRate/ REFRESH_MULTIPLY);
                    _scanBdProperty.RefNumPerVs = Math.Max(1, _scanBdProperty.RefNumPerVs);
                }
            }
            catch (Exception exception)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, exception.Message);
            }
        }

        /// <summary>
        /// Copies depth and mode from the selected entry into the scan board; with no selection the
        /// member access throws and the exception text is shown.
        /// </summary>
        private void SaveGrayScale()
        {
            if (_bInitControl) return;

            try
            {
                GrayLightScale grayLightScale = (GrayLightScale)(this.comboBox_GrayScale.SelectedValue);
                _grayBits = grayLightScale.GrayBit;
                _grayMode = grayLightScale.GrayMode;

                _scanBdProperty.GrayMode = _grayMode;
                _scanBdProperty.GrayDepth = _grayBits;
            }
            catch (Exception exception)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, exception.Message);
            }
        }

        /// <summary>
        /// No selection means nothing is saved. The chosen text is matched against the table to set
        /// DclkUnitCycle; text with no entry leaves the cycle unchanged.
        /// </summary>
        private void SaveShiftClock()
        {
            if (_bInitControl) return;

            try
            {
                if (this.comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }
                if (_scanBdProperty != null)
                {
                    float shiftClock = float.Parse(this.comboBox_ShiftClock.Text);

                    for (int i = 0; i < UC_Capability_ChipMBI5034B.stc_ShiftClockUnitCycle.Count; i++)
                    {
                        if (UC_Capability_ChipMBI5034B.stc_ShiftClockUnitCycle[i].UIValue == shiftClock)
                        {
                            _scanBdProperty.DclkUnitCycle = UC_Capability_ChipMBI5034B.stc_ShiftClockUnitCycle[i].Value;
                            break;
                        }
                    }

                    // The phase list depends on the cycle count, so it is rebuilt. The previous
                    // phase is kept while it is still below the new count; otherwise the highest
                    // phase is selected, so phase 7 with a new cycle of 5 becomes 4.
                    int oldphase = this.comboBox_Phase.SelectedIndex;
                    InitPhaseControl();
                    if (oldphase < 0 || oldphase >= _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        this.comboBox_Phase.SelectedIndex = oldphase;
                    }


                    _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;

                    SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, true);
                }
            }
            catch (Exception exception)
            {
                SetParametesValid(SBCapNameType.ShiftClock, this.comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(ParentForm, exception.Message);
            }
        }

        /// <summary>
        /// Text that is not a number is ignored, and a ratio outside 25 to 75 is saved as 75 with
        /// the box marked invalid. DclkHigh is the ratio's share of the cycle, rounded by
        /// Convert.ToByte and capped at cycle − 1. For example, 50% of 10 gives 5, and 75% of 5
        /// gives 3.75, rounded to 4, which equals the cap.
        /// </summary>
        private void SaveOccupy()
        {
            if (_bInitControl) return;
            try
            {
                float dutyO;
                if (!float.TryParse(this.comboBox_Occupy.Text, out dutyO))
                {
                    return;
                }
                if (dutyO > 75 || dutyO < 25)
                {
                    dutyO = 75;
                    SetParametesValid(SBCapNameType.DutyRatio, this.comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DutyRatio, this.comboBox_Occupy, true);
                }

                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkHighRatio = (byte)dutyO;

                    byte dclkhigh = Convert.ToByte(dutyO * _scanBdProperty.DclkUnitCycle / 100.0f);
                    dclkhigh = (byte)Math.Min(dclkhigh, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = dclkhigh;
                }
            }
            catch (Exception exception)
            {
                CustomMessageBox.ShowCustomMessageBox(ParentForm, exception.Message);
            }
        }

        /// <summary>
        /// Stores the selected index as the phase, which equals the phase value. No selection (−1)
        /// becomes 255 through the byte cast, and the check below reports that as invalid.
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl) return;

            if (_scanBdProperty != null)
            {
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
            }

            if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
            {
                SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, true);
            }
        }

        private void SavePatrNumPerRef()
        {
            // Nothing is saved without the scan board, its module settings or a subfield array.
            if (_scanBdProperty == null || _scanBdProperty.StandardLedModuleProp == null || _scanBdProperty.SubFieldPart == null)
            {
                return;
            }

            // GrayInsert3 takes the count from the disabled text box, falling back to 2 when the
            // text is not a number; other types take the combo selection, or the first item when
            // none is selected.
            int partNum = 2;
            if (_scanBdProperty.GrayRealize == GrayRealizeType.GrayInsert3)
            {
                int result = 2;
                if (int.TryParse(textBox_staticPartNum.Text, out result))
                    partNum = result;
            }
            else
            {
                if (this.comboBox_partNumPerRef.SelectedItem == null)
                {
                    partNum = (int)this.comboBox_partNumPerRef.Items[0];
                }
                else
                {
                    partNum = (int)this.comboBox_partNumPerRef.SelectedItem;
                }
            }
            // The refresh list is rebuilt with the new count as multiplier and the same index
            // reselected, so the displayed rate scales while RefNumPerVs stays. Index 1 at
            // FieldRate 60 shows 480 with count 4 and 960 with count 8, and 960 / 60 / 8 still
            // gives 2. REFRESH_MULTIPLY is set first because the SaveRefreshRate fired by the
            // reselect divides by it.
            int refreshIndex = this.comboBox_RefreshRate.SelectedIndex;
            REFRESH_MULTIPLY = partNum;
            InitRefreshRateControl(partNum);
            this.comboBox_RefreshRate.SelectedIndex = refreshIndex;

            // The total subfield count for the current depth, mode, realize type and low-gray
            // query is split into partNum parts by DivideSubFieldNumPerRef.
            int subFieldNum = ChipMBI5034BScannerCapability.GetSubFieldNumPerRef(_scanBdProperty.GrayDepth, _scanBdProperty.GrayMode, _scanBdProperty.GrayRealize, _scanBdProperty.LowGrayQuery);
            List<byte> subFieldPart;

            OEFileCreator.DivideSubFieldNumPerRef(subFieldNum, partNum, out subFieldPart);

            // Old parts are zeroed first so none survive past the new list, and at most
            // MAX_SUBFIELDPART_COUNT parts are copied.
            Array.Clear(_scanBdProperty.SubFieldPart, 0, _scanBdProperty.SubFieldPart.Length);         
            _scanBdProperty.SubFields = (byte)partNum;
            int len = subFieldPart.Count;
            len = Math.Min(len, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < len; ++i)
            {
                _scanBdProperty.SubFieldPart[i] = subFieldPart[i];
            }


        }


        private void SaveGrayRealizeType()
        {
            if (_bInitControl)
            {
                return;
            }


            // When the realize type changes to anything but GrayInsert3, the part list is rebuilt
            // for it and the old index is kept or clamped. Index 5 (32) becomes index 3 (8) when
            // the list shrinks to 1 through 8, and no previous selection picks index 0.
            _grayRealizeType = ((GrayRealizeDisplay)(this.comboBox_grayRealType.SelectedItem)).GrayRealizeType;
            if (_scanBdProperty.GrayRealize != _grayRealizeType)
            {

                _scanBdProperty.GrayRealize = _grayRealizeType;

                if (_grayRealizeType != GrayRealizeType.GrayInsert3)
                {

                    int partIndex = this.comboBox_partNumPerRef.SelectedIndex;
                    InitPartNumPerRef();
                    if (partIndex == -1)
                    {

                        this.comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                    else if (partIndex > this.comboBox_partNumPerRef.Items.Count - 1)
                    {

                        this.comboBox_partNumPerRef.SelectedIndex = this.comboBox_partNumPerRef.Items.Count - 1;
                    }
                    else
                    {
                        this.comboBox_partNumPerRef.SelectedIndex = partIndex;
                    }

                }

            }

            // Only GrayInsert1 and GrayInsert2 restrict the gray scale; for them the current scale
            // has to pass IsSupportHRHG, or the realize type box is marked invalid.
            if (_scanBdProperty.GrayRealize == GrayRealizeType.GrayInsert1 || _scanBdProperty.GrayRealize == GrayRealizeType.GrayInsert2)
            {
                bool bIsSupportGrayModeAndBit = IsSupportHRHG();
                if (!bIsSupportGrayModeAndBit)
                {
                    SetParametesValid(SBCapNameType.GrayRealizeType, this.comboBox_grayRealType, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.GrayRealizeType, this.comboBox_grayRealType, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.GrayRealizeType, this.comboBox_grayRealType, true);
            }
        }

        /// <summary>
        /// Runs from the value-changed handler without a _bInitControl test. The value is bounded
        /// by the control's range, so the 0 to 16 check fails only after UpdateLowGrayCompensation
        /// has widened that range for a stored value outside it.
        /// </summary>
        private void SaveLowGrayCompensation()
        {
            if (_scanBdProperty == null)
            {
                return;
            }

            _scanBdProperty.LowGrayCompensation = (byte)this.numericUpDown_lowGrayCompensation.Value;

            bool bValidate = false;
            SetValidateControl(this.numericUpDown_lowGrayCompensation, 0, 16, _scanBdProperty.LowGrayCompensation, ref bValidate);
            SetParametesValid(SBCapNameType.LowGrayCompensation, this.numericUpDown_lowGrayCompensation, bValidate);
        }

        /// <summary>
        /// Reads depth and mode from the selected gray scale entry and asks
        /// CustomTransform.IsSupportHGHRMode whether the pair is supported; callers use it only for
        /// GrayInsert1 and GrayInsert2.
        /// </summary>
        private bool IsSupportHRHG()
        {
            GrayLightScale grayLightScale = (GrayLightScale)(this.comboBox_GrayScale.SelectedValue);
            byte grayBit = grayLightScale.GrayBit;
            GrayModeType grayMode = grayLightScale.GrayMode;
            return CustomTransform.IsSupportHGHRMode(grayBit, grayMode);
        }

        /// <summary>
        /// For GrayInsert3, a disabled text box replaces the combo box at the same position, shows
        /// the part count from the OE description and overwrites partNumPerRef with it. Other types
        /// show the combo box and leave the count alone. Each text change raises TextChanged, which
        /// runs SavePatrNumPerRef.
        /// </summary>
        private void SelectedDisplayPartNumber(GrayRealizeType grayRealize, GrayModeType grayMode, byte grayBit, ref int partNumPerRef)
        {
            if (grayRealize == GrayRealizeType.GrayInsert3)
            {
                int subFields = GetBlanceModeSubFields(grayRealize, grayMode, grayBit);
                // Writing "2" first means the next assignment raises TextChanged whenever the
                // count differs from 2, even if the box already showed that count.
                this.textBox_staticPartNum.Text = "2";
                this.textBox_staticPartNum.Visible = true;
                this.textBox_staticPartNum.Text = subFields.ToString();
                partNumPerRef = subFields;
                this.comboBox_partNumPerRef.Visible = false;
            }
            else
            {
                this.textBox_staticPartNum.Visible = false;
                this.comboBox_partNumPerRef.Visible = true;
            }
        }

        /// <summary>
        /// Looks up the OE description entry for the realize type, depth and mode and returns its
        /// part count, or 0 when no entry matches.
        /// </summary>
        private int GetBlanceModeSubFields(GrayRealizeType grayRealize, GrayModeType grayMode, byte grayBit)
        {
            OEDiscriptionItem discriptionItem;
            FindOEDiscriptionItemParams findParams = new FindOEDiscriptionItemParams(grayRealize, grayBit, grayMode);
            OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findParams, out discriptionItem);
            if (discriptionItem == null)
            {
                return 0;
            }
            return discriptionItem.SubFieldPartsNum;
        }
       
        #endregion

        #region 事件处理


        /// <summary>
        /// 响应视觉刷新频率更改事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SaveRefreshRate is skipped while _bInitControl is raised, but the outputs are still
            // recomputed.
            SaveRefreshRate();
            UpdateCapability();
        }

     
        /// <summary>
        /// 响应扫描板灰度更改事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignored while the list is being rebuilt or when nothing is selected.
            if ((this.comboBox_GrayScale.SelectedValue == null) || (_bInitControl == true))
            {
                return;
            }

            bool bValidate = true;
            if (_scanBdProperty.GrayRealize == GrayRealizeType.GrayInsert1 || _scanBdProperty.GrayRealize == GrayRealizeType.GrayInsert2)
            {
                bool bIsSupportGrayModeAndBit = IsSupportHRHG();
                if (!bIsSupportGrayModeAndBit)
                {
                    bValidate = false;

                    SetParametesValid(SBCapNameType.GrayRealizeType, this.comboBox_grayRealType, false);
                    string ss = "";
                    if (!CustomTransform.GetLanguageString("GrayScaleUncofortable", _hsTable, out ss))
                    {
                        ss = "所选的灰度级数不支持当前选择的灰度模式！";
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.GrayRealizeType, this.comboBox_grayRealType, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.GrayRealizeType, this.comboBox_grayRealType, true);
            }
            // Under GrayInsert1 or GrayInsert2 an unsupported scale is marked invalid and not
            // saved, so the scan board keeps its previous depth and mode.
            if (!bValidate)
                return;

            SaveGrayScale();            

            // Depth and mode determine the GrayInsert3 part count, so the part display is
            // refreshed after saving.
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode,
                _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            UpdateCapability();
        }

        /// <summary>
        /// 响应灰度实现技术更改事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_grayRealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The realize type is saved first because the gray list built next depends on it;
            // selectedLast keeps the previous scale when the new list contains it.
            SaveGrayRealizeType();
            InitGrayControl(_scanBdProperty.GrayRealize, true);
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode,
                _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);
            UpdateCapability();

            // Checked again after the rebuild, because the restored or fallback scale may differ
            // from the one SaveGrayRealizeType checked.
            if (_scanBdProperty.GrayRealize == GrayRealizeType.GrayInsert1 || _scanBdProperty.GrayRealize == GrayRealizeType.GrayInsert2)
            {
                bool bIsSupportGrayModeAndBit = IsSupportHRHG();
                if (!bIsSupportGrayModeAndBit)
                {
                    SetParametesValid(SBCapNameType.GrayRealizeType, this.comboBox_grayRealType, false);
                    string ss = "";
                    if (!CustomTransform.GetLanguageString("GrayScaleUncofortable", _hsTable, out ss))
                    {
                        ss = "所选的灰度级数不支持当前选择的灰度模式！";
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.GrayRealizeType, this.comboBox_grayRealType, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.GrayRealizeType, this.comboBox_grayRealType, true);
            }
        }

        /// <summary>
        /// 响应每次刷新分段数更改事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Saves the new split and refresh multiplier, then recomputes the outputs.
            SavePatrNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// 响应扫描板时钟配置改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// 响应扫描板时钟占空比改变事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The duty box also accepts typed text, but only a pick from its list raises this
            // handler; a typed ratio reaches the scan board through SaveParameter.
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// 响应扫描板相位更改事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Stores the phase index and recomputes the outputs.
            SavePhase();
            UpdateCapability();
        }


        /// <summary>
        /// 响应低灰补偿更改事件。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_lowGrayCompensation_ValueChanged(object sender, EventArgs e)
        {
            // Saves and range-checks the compensation value, then recomputes the outputs.
            SaveLowGrayCompensation();
            UpdateCapability();
        }

        /// <summary>
        /// Runs when SelectedDisplayPartNumber writes the GrayInsert3 part count, saving the new
        /// split and recomputing.
        /// </summary>
        private void textBox_staticPartNum_TextChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        #endregion

        #region 组件设计器生成的代码

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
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
            this.numTextBox_GrayScale = new Nova.Control.ModuleCabinetControl.NumTextBox();
            this.label_18BitModel = new System.Windows.Forms.Label();
            this.textBox_staticPartNum = new System.Windows.Forms.TextBox();
            this.numericUpDown_lowGrayCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_lowGrayCompensation = new System.Windows.Forms.Label();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_grayRealType = new Nova.Control.ComboBoxWithTooltip();
            this.label_grayRealizeType = new System.Windows.Forms.Label();
            this.label_lineMultiple36 = new System.Windows.Forms.Label();
            this.comboBox_GrayScale = new Nova.Control.ComboBoxWithTooltip();
            this.label_MinOEVaue = new System.Windows.Forms.Label();
            this.label_MinOE36 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency36 = new System.Windows.Forms.Label();
            this.label_MHZ36 = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.label_Phase36 = new System.Windows.Forms.Label();
            this.label_OccupyPercent36 = new System.Windows.Forms.Label();
            this.label_Occupy36 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock36 = new System.Windows.Forms.Label();
            this.label_GrayScale36 = new System.Windows.Forms.Label();
            this.label_HZ36 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate36 = new System.Windows.Forms.Label();
            this.comboBox_RefreshRate = new Nova.Control.ComboBoxWithTooltip();
            this.uC_CapabilityDecode1 = new SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            this.SuspendLayout();
            // 
            // numTextBox_GrayScale
            // 
            this.numTextBox_GrayScale.Enabled = false;
            this.numTextBox_GrayScale.Location = new System.Drawing.Point(110, 19);
            this.numTextBox_GrayScale.Name = "numTextBox_GrayScale";
            this.numTextBox_GrayScale.Size = new System.Drawing.Size(83, 21);
            this.numTextBox_GrayScale.TabIndex = 441;
            this.numTextBox_GrayScale.Text = "4";
            this.numTextBox_GrayScale.Visible = false;
            // 
            // label_18BitModel
            // 
            this.label_18BitModel.AutoSize = true;
            this.label_18BitModel.BackColor = System.Drawing.Color.LimeGreen;
            this.label_18BitModel.Font = new System.Drawing.Font("宋体", 11F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 134);
            this.label_18BitModel.Location = new System.Drawing.Point(216, 47);
            this.label_18BitModel.Name = "label_18BitModel";
            this.label_18BitModel.Size = new System.Drawing.Size(39, 15);
            this.label_18BitModel.TabIndex = 437;
            this.label_18BitModel.Text = "(+2)";
            this.label_18BitModel.Visible = false;
            // 
            // textBox_staticPartNum
            // 
            this.textBox_staticPartNum.Enabled = false;
            this.textBox_staticPartNum.Location = new System.Drawing.Point(115, 73);
            this.textBox_staticPartNum.Name = "textBox_staticPartNum";
            this.textBox_staticPartNum.Size = new System.Drawing.Size(96, 21);
            this.textBox_staticPartNum.TabIndex = 403;
            this.textBox_staticPartNum.Visible = false;
            this.textBox_staticPartNum.TextChanged += new System.EventHandler(this.textBox_staticPartNum_TextChanged);
            // 
            // numericUpDown_lowGrayCompensation
            // 
            this.numericUpDown_lowGrayCompensation.Location = new System.Drawing.Point(115, 128);
            this.numericUpDown_lowGrayCompensation.Maximum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_lowGrayCompensation.Name = "numericUpDown_lowGrayCompensation";
            this.numericUpDown_lowGrayCompensation.Size = new System.Drawing.Size(96, 21);
            this.numericUpDown_lowGrayCompensation.TabIndex = 406;
            this.numericUpDown_lowGrayCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_lowGrayCompensation_ValueChanged);
            // 
            // label_lowGrayCompensation
            // 
            this.label_lowGrayCompensation.AutoEllipsis = true;
            this.label_lowGrayCompensation.Location = new System.Drawing.Point(12, 131);
            this.label_lowGrayCompensation.Name = "label_lowGrayCompensation";
            this.label_lowGrayCompensation.Size = new System.Drawing.Size(100, 20);
            this.label_lowGrayCompensation.TabIndex = 429;
            this.label_lowGrayCompensation.Text = "低灰度补偿:";
            this.label_lowGrayCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(115, 73);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(96, 20);
            this.comboBox_partNumPerRef.TabIndex = 402;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // comboBox_grayRealType
            // 
            this.comboBox_grayRealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayRealType.FormattingEnabled = true;
            this.comboBox_grayRealType.Location = new System.Drawing.Point(115, 101);
            this.comboBox_grayRealType.Name = "comboBox_grayRealType";
            this.comboBox_grayRealType.Size = new System.Drawing.Size(96, 20);
            this.comboBox_grayRealType.TabIndex = 404;
            this.comboBox_grayRealType.SelectedIndexChanged += new System.EventHandler(this.comboBox_grayRealType_SelectedIndexChanged);
            // 
            // label_grayRealizeType
            // 
            this.label_grayRealizeType.AutoEllipsis = true;
            this.label_grayRealizeType.Location = new System.Drawing.Point(12, 104);
            this.label_grayRealizeType.Name = "label_grayRealizeType";
            this.label_grayRealizeType.Size = new System.Drawing.Size(100, 20);
            this.label_grayRealizeType.TabIndex = 428;
            this.label_grayRealizeType.Text = "灰度模式:";
            this.label_grayRealizeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineMultiple36
            // 
            this.label_lineMultiple36.AutoEllipsis = true;
            this.label_lineMultiple36.Location = new System.Drawing.Point(12, 77);
            this.label_lineMultiple36.Name = "label_lineMultiple36";
            this.label_lineMultiple36.Size = new System.Drawing.Size(100, 20);
            this.label_lineMultiple36.TabIndex = 422;
            this.label_lineMultiple36.Text = "换行倍率:";
            this.label_lineMultiple36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_GrayScale
            // 
            this.comboBox_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayScale.FormattingEnabled = true;
            this.comboBox_GrayScale.Location = new System.Drawing.Point(115, 47);
            this.comboBox_GrayScale.Name = "comboBox_GrayScale";
            this.comboBox_GrayScale.Size = new System.Drawing.Size(96, 20);
            this.comboBox_GrayScale.TabIndex = 397;
            this.comboBox_GrayScale.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayScale_SelectedIndexChanged);
            // 
            // label_MinOEVaue
            // 
            this.label_MinOEVaue.Location = new System.Drawing.Point(115, 156);
            this.label_MinOEVaue.Name = "label_MinOEVaue";
            this.label_MinOEVaue.Size = new System.Drawing.Size(82, 20);
            this.label_MinOEVaue.TabIndex = 421;
            this.label_MinOEVaue.Text = "label13";
            // 
            // label_MinOE36
            // 
            this.label_MinOE36.AutoEllipsis = true;
            this.label_MinOE36.Location = new System.Drawing.Point(12, 158);
            this.label_MinOE36.Name = "label_MinOE36";
            this.label_MinOE36.Size = new System.Drawing.Size(100, 20);
            this.label_MinOE36.TabIndex = 420;
            this.label_MinOE36.Text = "最小OE宽度:";
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.Location = new System.Drawing.Point(115, 183);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(82, 20);
            this.label_BrightEcyValue.TabIndex = 419;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.AutoEllipsis = true;
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(12, 185);
            this.label_BrightEfficiency36.Name = "label_BrightEfficiency36";
            this.label_BrightEfficiency36.Size = new System.Drawing.Size(100, 20);
            this.label_BrightEfficiency36.TabIndex = 418;
            this.label_BrightEfficiency36.Text = "亮度有效率:";
            // 
            // label_MHZ36
            // 
            this.label_MHZ36.AutoEllipsis = true;
            this.label_MHZ36.Location = new System.Drawing.Point(199, 22);
            this.label_MHZ36.Name = "label_MHZ36";
            this.label_MHZ36.Size = new System.Drawing.Size(80, 20);
            this.label_MHZ36.TabIndex = 416;
            this.label_MHZ36.Text = "MHz";
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(110, 70);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 405;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(110, 45);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Phase.TabIndex = 399;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // label_Phase36
            // 
            this.label_Phase36.AutoEllipsis = true;
            this.label_Phase36.Location = new System.Drawing.Point(6, 43);
            this.label_Phase36.Name = "label_Phase36";
            this.label_Phase36.Size = new System.Drawing.Size(98, 20);
            this.label_Phase36.TabIndex = 415;
            this.label_Phase36.Text = "相位:";
            this.label_Phase36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent36
            // 
            this.label_OccupyPercent36.Location = new System.Drawing.Point(199, 67);
            this.label_OccupyPercent36.Name = "label_OccupyPercent36";
            this.label_OccupyPercent36.Size = new System.Drawing.Size(80, 20);
            this.label_OccupyPercent36.TabIndex = 414;
            this.label_OccupyPercent36.Text = "(25~75) %";
            this.label_OccupyPercent36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy36
            // 
            this.label_Occupy36.AutoEllipsis = true;
            this.label_Occupy36.Location = new System.Drawing.Point(6, 67);
            this.label_Occupy36.Name = "label_Occupy36";
            this.label_Occupy36.Size = new System.Drawing.Size(98, 20);
            this.label_Occupy36.TabIndex = 413;
            this.label_Occupy36.Text = "占空比:";
            this.label_Occupy36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(111, 18);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 398;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // label_ShiftClock36
            // 
            this.label_ShiftClock36.AutoEllipsis = true;
            this.label_ShiftClock36.Location = new System.Drawing.Point(6, 19);
            this.label_ShiftClock36.Name = "label_ShiftClock36";
            this.label_ShiftClock36.Size = new System.Drawing.Size(98, 20);
            this.label_ShiftClock36.TabIndex = 412;
            this.label_ShiftClock36.Text = "移位时钟频率:";
            this.label_ShiftClock36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale36
            // 
            this.label_GrayScale36.AutoEllipsis = true;
            this.label_GrayScale36.Location = new System.Drawing.Point(12, 50);
            this.label_GrayScale36.Name = "label_GrayScale36";
            this.label_GrayScale36.Size = new System.Drawing.Size(100, 20);
            this.label_GrayScale36.TabIndex = 411;
            this.label_GrayScale36.Text = "灰度级数:";
            this.label_GrayScale36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ36
            // 
            this.label_HZ36.AutoEllipsis = true;
            this.label_HZ36.Location = new System.Drawing.Point(217, 22);
            this.label_HZ36.Name = "label_HZ36";
            this.label_HZ36.Size = new System.Drawing.Size(63, 20);
            this.label_HZ36.TabIndex = 410;
            this.label_HZ36.Text = "Hz";
            // 
            // label_LEDRefreshRate36
            // 
            this.label_LEDRefreshRate36.AutoEllipsis = true;
            this.label_LEDRefreshRate36.Location = new System.Drawing.Point(12, 23);
            this.label_LEDRefreshRate36.Name = "label_LEDRefreshRate36";
            this.label_LEDRefreshRate36.Size = new System.Drawing.Size(100, 20);
            this.label_LEDRefreshRate36.TabIndex = 409;
            this.label_LEDRefreshRate36.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate36.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(115, 20);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(96, 20);
            this.comboBox_RefreshRate.TabIndex = 396;
            this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.comboBox_RefreshRate_SelectedIndexChanged);
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = SyveTra.GigabitSystem.Common.ChipType.Chip_CommonBase;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(289, 107);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(333, 188);
            this.uC_CapabilityDecode1.TabIndex = 442;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock36);
            this.groupBox_DataClock.Controls.Add(this.numTextBox_GrayScale);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ36);
            this.groupBox_DataClock.Controls.Add(this.label_Phase36);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy36);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent36);
            this.groupBox_DataClock.Location = new System.Drawing.Point(297, 3);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(318, 100);
            this.groupBox_DataClock.TabIndex = 443;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate36);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ36);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MinOEVaue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MinOE36);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_staticPartNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency36);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_lowGrayCompensation);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_18BitModel);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lowGrayCompensation);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale36);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_grayRealType);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple36);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_grayRealizeType);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 3);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(280, 218);
            this.groupBox_PerformanceParameter.TabIndex = 444;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // UC_Capability_ChipMBI5034B
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Name = "UC_Capability_ChipMBI5034B";
            this.Size = new System.Drawing.Size(627, 300);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_DataClock.PerformLayout();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private Nova.Control.ModuleCabinetControl.NumTextBox numTextBox_GrayScale;
        private System.Windows.Forms.Label label_18BitModel;
        /// <summary>
        /// Shares its position with comboBox_partNumPerRef; SelectedDisplayPartNumber shows one or
        /// the other depending on the realize type.
        /// </summary>
        private System.Windows.Forms.TextBox textBox_staticPartNum;
        /// <summary>
        /// Its designer Maximum of 16 matches the 0 to 16 range that SetValidateControl is given.
        /// </summary>
        private System.Windows.Forms.NumericUpDown numericUpDown_lowGrayCompensation;
        private System.Windows.Forms.Label label_lowGrayCompensation;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private Nova.Control.ComboBoxWithTooltip comboBox_grayRealType;
        private System.Windows.Forms.Label label_grayRealizeType;
        private System.Windows.Forms.Label label_lineMultiple36;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayScale;
        private System.Windows.Forms.Label label_MinOEVaue;
        private System.Windows.Forms.Label label_MinOE36;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency36;
        private System.Windows.Forms.Label label_MHZ36;
        /// <summary>
        /// Not a drop-down list: it offers 25, 50 and 75 but also accepts typed ratios, which
        /// SaveOccupy parses and range-checks.
        /// </summary>
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private System.Windows.Forms.Label label_Phase36;
        private System.Windows.Forms.Label label_OccupyPercent36;
        private System.Windows.Forms.Label label_Occupy36;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private System.Windows.Forms.Label label_ShiftClock36;
        private System.Windows.Forms.Label label_GrayScale36;
        private System.Windows.Forms.Label label_HZ36;
        private System.Windows.Forms.Label label_LEDRefreshRate36;
        private Nova.Control.ComboBoxWithTooltip comboBox_RefreshRate;
        private SyveTra.GigabitSystem.UI.NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;

        #endregion

        /// <summary>
        /// Explicit interface member that forwards to the base class's IsUseDSignal.
        /// </summary>
        bool UI.NewChip.ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        /// <summary>
        /// Gives the settings a default chip property object when they have none, shares them with
        /// the decode child and reloads the controls through UpdateParameters.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;

                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipMBI5034BRGBVExtendProperty();
                }

                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                UpdateParameters();
             
            }
        }

        /// <summary>
        /// Stores the value only and refreshes nothing, so it has to be set before ScanBdProperty
        /// for UpdateShiftClock's fallback to use it.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// Reruns UpdateParameters so the refresh list, which needs FieldRate, gets filled, then
        /// recomputes the outputs.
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
        /// Valid only when IsAllParasValid and the decode child both report valid.
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        /// <summary>
        /// The capability object owned by the chip description; UpdateCapability reads its results.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// Callback handed to the decode child in the constructor.
        /// </summary>
        private void OnDecodeValueChanged()
        {
            this.UpdateCapability();
        }


        /// <summary>
        /// Combo box item pairing a realize type with its label.
        /// </summary>
        private class GrayRealizeDisplay
        {
            private GrayRealizeType _grayRealizeType;

            public GrayRealizeType GrayRealizeType
            {
                get { return _grayRealizeType; }
                set { _grayRealizeType = value; }
            }

            public string DisplayName
            {
                get { return _displayName; }
                set { _displayName = value; }
            }
            private string _displayName = "";

            public GrayRealizeDisplay(GrayRealizeType realizeType, string displayName)
            {
                _grayRealizeType = realizeType;
                _displayName = displayName;
            }

            /// <summary>
            /// Equality uses only the realize type, so a freshly built item selects the matching
            /// list entry through SelectedItem whatever its label.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is GrayRealizeDisplay))
                    return false;

                GrayRealizeDisplay check = (GrayRealizeDisplay)obj;

                if (check.GrayRealizeType == this.GrayRealizeType)
                    return true;
                else
                    return false;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }

        /// <summary>
        /// Same pattern as GrayRealizeDisplay for a low-gray query mode; equality compares only the
        /// mode.
        /// </summary>
        private class LowGrayQueryDisplay
        {
            private LowGrayQueryMode _lowGrayQuery;

            public LowGrayQueryMode LowGrayQuery
            {
                get { return _lowGrayQuery; }
                set { _lowGrayQuery = value; }
            }

            public string DisplayName
            {
                get { return _displayName; }
                set { _displayName = value; }
            }
            private string _displayName = "";

            public LowGrayQueryDisplay(LowGrayQueryMode lowGrayQuery, string displayName)
            {
                _lowGrayQuery = lowGrayQuery;
                _displayName = displayName;
            }

            public override bool Equals(object obj)
            {
                if (!(obj is LowGrayQueryDisplay))
                    return false;

                LowGrayQueryDisplay check = (LowGrayQueryDisplay)obj;

                if (check.LowGrayQuery == this.LowGrayQuery)
                    return true;
                else
                    return false;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }
    }
}
