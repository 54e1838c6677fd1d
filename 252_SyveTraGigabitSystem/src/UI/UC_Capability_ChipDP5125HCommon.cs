/*
 * A Windows Forms panel, exported through System.ComponentModel.Composition as a
 * UC_Capability_Base, that edits the scan-board settings of one driver chip family: refresh rate,
 * gray scale, gray realize mode, shift clock, phase, duty, refresh multiple, low-gray compensation
 * and light time. Assigning ScanBdProperty or SenderProperty runs UpdateParameters, which fills
 * each control's items (Init methods) and then selects values read from the property (Update
 * methods) with _bInitControl raised. User edits reach an event handler, which calls a Save method
 * that writes into the shared ScanBoardProperty and then calls UpdateCapability. UpdateCapability
 * recomputes the capability object held by _chipInfo, shows the efficiency and minimum OE values
 * and raises CapValueChanged. The embedded decode control shares the same ScanBoardProperty and is
 * updated, saved and validated alongside these controls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.Files;
using Nova.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public partial class UC_Capability_ChipDP5125HCommon : UC_Capability_Base, ICapabilityUserControl
    {

        /// <summary>
        /// 注意刷新系数与控件相关的处理
        /// </summary>
        private int REFRESH_MULTIPLY = 4;

        /// <summary>
        /// 灰度模式
        /// </summary>
        GrayModeType _grayMode = GrayModeType.LINEARITY;

        /// <summary>
        /// 灰度级数
        /// </summary>
        byte _grayBits = 8;

        /// <summary>
        /// 实现方式
        /// </summary>
        GrayRealizeType _grayRealizeType = GrayRealizeType.Method1;

        /// <summary>
        /// Chip description created once in the constructor; its ScanBdCap is the capability object
        /// that both _scanBdCapability and ScanBdCapability return.
        /// </summary>
        ChipDP5125HCommonInfo _chipInfo;
        /// <summary>
        /// Binding list behind comboBox_GrayScale: each entry is a ComboBoxDataSet whose Data
        /// member is a GrayLightScale, so the combo box's SelectedValue is a GrayLightScale.
        /// </summary>
        private BindingSource _grayScaleDs = new BindingSource();

        /// <summary>
        /// Low-gray query mode that IsSupportLowGrayQuery passes to
        /// CustomTransform.IsSupportLowGrayQuery.
        /// </summary>
        private LowGrayQueryMode _lowGrayQueryMode;
        /// <summary>
        /// True while code fills or selects control values. SaveRefreshRate, SaveGrayScale,
        /// SaveShiftClock, SaveOccupy, SavePhase, SaveGrayRealizeType and the gray-scale handler
        /// return early while it is set, so a programmatic selection is not written back into the
        /// property; SavePatrNumPerRef, SaveLightTime and SaveLowGrayCompensation do not check it.
        /// </summary>
        private bool _bInitControl;

        /// <summary>
        /// Fixes the chip type and prepares the decode control before any property is assigned; the
        /// controls stay empty until ScanBdProperty and SenderProperty are set.
        /// </summary>
        public UC_Capability_ChipDP5125HCommon()
        {
            InitializeComponent();
            ChipType = new ChipType(307);
            _chipInfo = new ChipDP5125HCommonInfo();

            // The language tables come from the base class and are handed over here so the decode
            // control shows the same language as this panel.
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;
            // Every decode edit now comes back through OnDecodeValueChanged, so this panel's
            // labels and CapValueChanged also follow decode changes.
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;
            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Callback from the decode control; it recomputes the capability with the current
        /// scan-board and sender properties.
        /// </summary>
        void OnDecodeValueChanged()
        {
            UpdateCapability();
        }

        private ScanBoardProperty _scanBdProperty;
        /// <summary>
        /// Write-only. The same ScanBoardProperty instance is shared with the decode control and
        /// edited in place by every Save method. UpdateParameters reads GrayRealize from it without
        /// a null check, so a non-null value is expected.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // The decode control must receive the property before UpdateParameters runs,
                // because UpdateParameters ends by calling uC_CapabilityDecode1.UpdateParameters.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                UpdateParameters();
            }
        }

        /// <summary>
        /// 扫描板能力参数
        /// </summary>
        private ChipDP5125HCommonScannerCapability _scanBdCapability
        {
            get
            {
                // Casts to the concrete capability type to reach LightTimePerSubField; if
                // ScanBdCap holds another type, the cast throws InvalidCastException.
                return (ChipDP5125HCommonScannerCapability)_chipInfo.ScanBdCap;
            }
        }

        /// <summary>
        /// Only its Clock is read, in UpdateShiftClock, when the current DclkUnitCycle has no entry
        /// in the shift-clock table.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;
        public ClockAndPhaseValue ClkAndPhase { set { _clkAndPhase = value; } }

        private SenderProperty _senderProperty;
        /// <summary>
        /// The sender's FieldRate is the base unit for every refresh-rate item. Setting it rebuilds
        /// all controls, and UpdateParameters reads _scanBdProperty directly, so ScanBdProperty
        /// should be assigned first.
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
        /// Raised only from UpdateCapability, and only after ScanBdCapability.UpdateParameters
        /// reports success.
        /// </summary>
        public event EventHandler CapValueChanged;

        [System.ComponentModel.Browsable(false)]
        public bool IsParametersValidate
        {
            get
            {
                // The base-class check covers every parameter flagged through SetParametesValid in
                // this panel; the decode control's own check must also pass.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }

        /// <summary>
        /// 配置UI参数
        /// </summary>
        public virtual void UpdateParameters()
        {
            //在正常参数设置或者叠加向导的时候要修改仕样
            UpdateOEDiscriptionItemList();
            // REFRESH_MULTIPLY starts at 4 and is replaced by the chosen refresh multiple in
            // SavePatrNumPerRef, so a rebuild keeps the multiple chosen last.
            InitRefreshRateControl(REFRESH_MULTIPLY);
            // 其它界面参数
            InitGrayControl(_scanBdProperty.GrayRealize, false);
            // The Init calls must come before the Update calls: the Update methods select items
            // from these lists, and UpdateShiftClock searches the table that InitClockControl
            // fills.
            InitGrayRealizeType();
            InitPartNumPerRef();
            InitClockControl();
            InitPhaseControl();
            InitLightTime();		//初始化点亮时间


            // This sets _grayBits and _grayMode from the sub-field parts, but UpdateGrayConrol
            // later replaces both with GrayDepth and GrayMode, and the combo box selection follows
            // those.
            GetGrayBitsAndModeFromSubFiled();

            UpdateRefreshRate();
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateGrayConrol();
            UpdateGrayRealizeType();
            // In BlackMode this also writes SubFields from the description list and shows the text
            // box instead of the combo box.
            UpdatePatrNumPerRef();
            UpdateLowGrayCompensation();
            UpdateLightTime();
            // The decode control is updated last, after this panel has settled the shared
            // property.
            uC_CapabilityDecode1.UpdateParameters();

            // Recomputes once with the final values so the labels match the property.
            UpdateCapability();
        }

        /// <summary>
        /// 保存参量
        /// </summary>
        public void SaveParameter()
        {
            // SaveRefreshRate runs first, so RefNumPerVs is computed with the current
            // REFRESH_MULTIPLY before SavePatrNumPerRef may replace it. Low-gray compensation is
            // not saved here; its ValueChanged handler writes it on each change.
            SaveRefreshRate();
            SaveGrayScale();
            SaveShiftClock();
            SaveGrayRealizeType();
            SaveOccupy();
            SavePhase();
            SavePatrNumPerRef();
            SaveLightTime();
            uC_CapabilityDecode1.SaveParameter();
        }

        /// <summary>
        /// 更新扫描板能力参数
        /// </summary>
        public virtual void UpdateCapability()
        {
            // Nothing can be computed until both properties are set, so the labels keep their
            // earlier text.
            if (null == _scanBdProperty || null == _senderProperty)
            {
                return;
            }

            // 扫描板能力参数
            if (!ScanBdCapability.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate))
            {
                return;	//这里如果功能没有计算出来，就会跳过后面的解码能力计算。
            }

            // The event fires before the labels below are refreshed.
            if (null != CapValueChanged)
            {
                CapValueChanged(this, new EventArgs());
            }

            // BrightEfficiency is a fraction. For example, 0.8734 is shown as "87.34%", and a
            // negative result is shown as "0.00%".
            float value = ScanBdCapability.BrightEfficiency * 100;
            value = value >= 0 ? value : 0;
            label_BrightEcyValue.Text = value.ToString("f2") + "%";

            //没有最小OE时候隐藏 OE宽度的显示 
            this.label_MinOEVaue.Visible = ScanBdCapability.IsHasMinimumOE;
            // The label pair is hidden when the capability has no minimum OE, and the value text
            // is then left as it was.
            this.label_MinOE36.Visible = ScanBdCapability.IsHasMinimumOE;
            if (ScanBdCapability.IsHasMinimumOE)
            {
                // A negative minimum is shown as "0 ns".
                int minOE = ScanBdCapability.MinimumOE > 0 ? ScanBdCapability.MinimumOE : 0;
                label_MinOEVaue.Text = minOE.ToString() + " ns";
                // The refresh combo box is enabled here but never disabled in this class.
                this.comboBox_RefreshRate.Enabled = true;
            }

            // With fewer than one Gclk unit per scan, the decode control is marked invalid;
            // otherwise it is marked valid again.
            if (_chipInfo.ScanBdCap.TotalGclkUnitNumPerScan < 1)
            {
                uC_CapabilityDecode1.SetUCValid(false);
                return;
            }
            uC_CapabilityDecode1.SetUCValid(true);
        }

        #region 自定义函数
        /// <summary>
        /// 设置可用的控件
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="isValidate">是否合法的控件</param>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // Only NumericUpDown controls are handled; for any other control, isValidate is just
            // set to true.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                bool bOut = false;
                NumericUpDown upDown = (NumericUpDown)ctrl;

                // An out-of-range value widens the range instead of being clamped. For example,
                // with min 0, max 16 and realValue 20, Maximum becomes 20, the text turns red and
                // isValidate becomes false. A value inside the range restores the 0..16 bounds and
                // black text.
                if (realValue > maxValue)
                {
                    upDown.Maximum = realValue;
                    bOut = true;
                }
                else if (realValue < minValue)
                {
                    upDown.Minimum = realValue;
                    bOut = true;

                }
                else
                {
                    upDown.Maximum = maxValue;
                    upDown.Minimum = minValue;
                }

                if (bOut)
                {
                    upDown.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    upDown.ForeColor = System.Drawing.Color.Black;
                }

                // The bounds are adjusted first so that this assignment stays inside
                // Minimum..Maximum; NumericUpDown throws ArgumentOutOfRangeException for a value
                // outside them.
                upDown.Value = realValue;
                // Writing Text keeps the displayed text in step with Value.
                upDown.Text = upDown.Value.ToString();

                isValidate = !bOut;
            }

        }

        /// <summary>
        /// 更新仕样表
        /// </summary>
        void UpdateOEDiscriptionItemList()
        {
            // The list is static on the capability class, so every instance of that class uses the
            // description list passed by the last panel that ran UpdateParameters.
            ChipDP5125HCommonScannerCapability.OEDiscriptionItemList = OEDiscriptionItemList;
        }

        /// <summary>
        /// 初始化刷新频率
        /// </summary>
        /// <param name="partNum">刷新倍率</param>
        void InitRefreshRateControl(int partNum)
        {
            // Items are ints equal to n × FieldRate × partNum for n from 1 to 200. For example,
            // FieldRate 60 and partNum 4 give 240, 480, … 48000. The list stays empty if either
            // property is missing.
            this.comboBox_RefreshRate.Items.Clear();

            if (null != _scanBdProperty && null != _senderProperty)
            {
                for (int nLoop = 1; nLoop <= 200; nLoop++)
                {
                    comboBox_RefreshRate.Items.Add(nLoop * _senderProperty.FieldRate * partNum);
                }
            }
        }

        /// <summary>
        /// 初始化灰度级数控件
        /// </summary>
        /// <param name="grayRealize"></param>
        /// <param name="selectedLast"></param>
        void InitGrayControl(GrayRealizeType grayRealize, bool selectedLast)
        {
            // The flag keeps the gray-scale handler from saving while the data source is cleared
            // and rebound.
            _bInitControl = true;
            // The previous GrayLightScale is remembered so it can be selected again when
            // selectedLast is true.
            object obj = this.comboBox_GrayScale.SelectedValue;
            this._grayScaleDs.Clear();
            comboBox_GrayScale.DisplayMember = "Name";
            comboBox_GrayScale.ValueMember = "Data";

            // Normal realize types list bits 8 to 16. BlackMode lists bits 13 to 15 and adds an
            // HR_MODE entry per bit. Each bit lists its modes in the order (HR), COS, LINEARITY,
            // SQUARE, which gives 27 entries normally and 12 in BlackMode.
            int loloop = 8;
            int hiloop = 16;
            bool isHR = false;
            if (grayRealize == GrayRealizeType.BlackMode)
            {
                loloop = 13;
                hiloop = 15;
                isHR = true;
            }

            for (int nLoop = loloop; nLoop <= hiloop; nLoop++)
            {
                GrayLightScale grayScaleTable = null;
                ComboBoxDataSet dataSet = null;

                if (isHR)
                {
                    grayScaleTable = new GrayLightScale(GrayModeType.HR_MODE, (byte)nLoop);
                    dataSet = new ComboBoxDataSet(GetGrayScaleDisplayString(grayScaleTable.GrayMode, grayScaleTable.GrayBit), grayScaleTable);

                    this._grayScaleDs.Add(dataSet);

                }
                grayScaleTable = new GrayLightScale(GrayModeType.COS, (byte)nLoop);
                dataSet = new ComboBoxDataSet(GetGrayScaleDisplayString(grayScaleTable.GrayMode, grayScaleTable.GrayBit), grayScaleTable);

                this._grayScaleDs.Add(dataSet);

                grayScaleTable = new GrayLightScale(GrayModeType.LINEARITY, (byte)nLoop);
                dataSet = new ComboBoxDataSet(GetGrayScaleDisplayString(grayScaleTable.GrayMode, grayScaleTable.GrayBit), grayScaleTable);

                this._grayScaleDs.Add(dataSet);

                grayScaleTable = new GrayLightScale(GrayModeType.SQUARE, (byte)nLoop);
                dataSet = new ComboBoxDataSet(GetGrayScaleDisplayString(grayScaleTable.GrayMode, grayScaleTable.GrayBit), grayScaleTable);

                this._grayScaleDs.Add(dataSet);

            }

            // Rebinding can change the selection, so the flag is still set here.
            this.comboBox_GrayScale.DataSource = this._grayScaleDs;

            // The flag is cleared before the previous selection is restored, so that restore can
            // run the gray-scale handler and save the value.
            _bInitControl = false;

            // The non-short-circuit & evaluates both operands, but with two bools the result is
            // the same as with &&.
            if (obj != null & selectedLast)
            {
                int index = -1;
                for (int i = 0; i < this._grayScaleDs.Count; i++)
                {
                    GrayLightScale scale = (GrayLightScale)((ComboBoxDataSet)this._grayScaleDs[i]).Data;
                    // The match goes through GrayLightScale.Equals, because the list was rebuilt
                    // with new objects and obj belongs to the old list.
                    if (scale.Equals(obj))
                    {
                        index = i;
                        break;
                    }
                }

                if (index != -1)
                {
                    this.comboBox_GrayScale.SelectedValue = obj;
                }
                else
                {
                    // When the old value no longer exists, the second-to-last entry is chosen:
                    // LINEARITY 16 bits in the normal list, or LINEARITY 15 bits in the BlackMode
                    // list, where each bit ends with LINEARITY and SQUARE.
                    int iCount = this.comboBox_GrayScale.Items.Count;
                    if (iCount >= 2)
                    {
                        this.comboBox_GrayScale.SelectedIndex = iCount - 2;
                    }
                }
            }
        }


        string GetGrayScaleDisplayString(GrayModeType grayMode, byte grayBit)
        {
            // A mode other than the four listed here gets an empty name and shows only the level
            // count.
            string mode = "";
            if (grayMode == GrayModeType.HR_MODE)
            {
                mode = GrayModeName[(int)GrayModeType.HR_MODE];
            }
            else if (grayMode == GrayModeType.COS)
            {
                mode = GrayModeName[(int)GrayModeType.COS];
            }
            else if (grayMode == GrayModeType.LINEARITY)
            {
                mode = GrayModeName[(int)GrayModeType.LINEARITY];
            }
            else if (grayMode == GrayModeType.SQUARE)
            {
                mode = GrayModeName[(int)GrayModeType.SQUARE];
            }
            // The level count is 2 to the power of the bit depth. For example, LINEARITY with 14
            // bits gives the mode name followed by " 16384".
            return (mode + " " + Math.Pow(2, grayBit).ToString());
        }

        /// <summary>
        ///  初始化刷新倍率控件
        /// </summary>
        void InitPartNumPerRef()
        {
            //临时使用
            comboBox_partNumPerRef.Items.Clear();
            // Method1 and Method2 offer multiples 1 to 32 in powers of two, and other realize
            // types offer 1 to 8. Items are boxed ints, and the code reads them back with an (int)
            // cast.
            if (_scanBdProperty.GrayRealize == GrayRealizeType.Method1 || _scanBdProperty.GrayRealize == GrayRealizeType.Method2)
            {
                comboBox_partNumPerRef.Items.Add(1);
                comboBox_partNumPerRef.Items.Add(2);
                comboBox_partNumPerRef.Items.Add(4);
                comboBox_partNumPerRef.Items.Add(8);
                comboBox_partNumPerRef.Items.Add(16);
                comboBox_partNumPerRef.Items.Add(32);
            }
            else
            {
                comboBox_partNumPerRef.Items.Add(1);
                comboBox_partNumPerRef.Items.Add(2);
                comboBox_partNumPerRef.Items.Add(4);
                comboBox_partNumPerRef.Items.Add(8);
            }
        }

        /// <summary>
        /// 初始化灰度实现方法
        /// </summary>
        void InitGrayRealizeType()
        {
            comboBox_grayRealType.Items.Clear();
            comboBox_grayRealType.DisplayMember = "DisplayName";

            // BlackMode is offered only when the module's driver chip is one of the seven chip
            // types listed here. TrueMode and SimulationMode are never offered.
            foreach (GrayRealizeType loloop in Enum.GetValues(typeof(GrayRealizeType)))
            {
                if (
                    _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MBI5166
                    && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MBI5266
                    && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_SM16017S
                    && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MBI5125A
                    && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MBI5124A
                    && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MBI5124New
                    && _scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_MBI5325D_DPWM
                    && loloop == GrayRealizeType.BlackMode)
                {
                    continue;
                }

                if (loloop == GrayRealizeType.TrueMode || loloop == GrayRealizeType.SimulationMode)
                {
                    continue;
                }

                // GrayRealizeName is indexed by the enum's integer value, and the item text comes
                // from DisplayName, the combo box's DisplayMember.
                comboBox_grayRealType.Items.Add(new GrayRealizeDisplay(loloop, GrayRealizeName[(int)loloop]));
            }

            if (_scanBdProperty != null)
            {
                this.comboBox_grayRealType.Enabled = true;
            }
        }

        /// <summary>
        /// 初始化移位时钟频率控件
        /// </summary>
        void InitClockControl()
        {
            if (null != _scanBdProperty)
            {
                // Each divisor from 64 down to 4 gives 125 / divisor, shown with one decimal, next
                // to the MHz label. For example, 5 gives "25.0" and 64 gives "2.0".
                byte lowerLimit = 4;
                int upperLimit = 64;
                comboBox_ShiftClock.Items.Clear();
                // The table is static and shared by all instances; it is cleared and rebuilt on
                // every call.
                stc_ShiftClockUnitCycle.Clear();

                for (int loloop = upperLimit; loloop >= lowerLimit; loloop--)
                {
                    float value = 125f / loloop;
                    string stringValue = value.ToString("f1");

                    // Rounded duplicates are skipped, so the largest divisor wins. 125/64, /63,
                    // /62 and /61 all show "2.0", so only 64 is kept, and 63, 62 and 61 get no
                    // entry.
                    if (!comboBox_ShiftClock.Items.Contains(stringValue))
                    {
                        comboBox_ShiftClock.Items.Add(stringValue);
                        ShiftClockMapTable each = new ShiftClockMapTable();
                        each.Value = (byte)loloop;
                        // UIValue is parsed back from the rounded string so that SaveShiftClock
                        // can compare it with float.Parse of the combo text and get an exact
                        // match.
                        each.UIValue = float.Parse(stringValue);

                        stc_ShiftClockUnitCycle.Add(each);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化相位
        /// </summary>
        void InitPhaseControl()
        {
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Items.Clear();
                // Items run from "0" to DclkUnitCycle − 1, so an item's index equals its phase
                // value. For example, a cycle of 5 gives phases 0 to 4.
                for (byte loloop = 0; loloop < _scanBdProperty.DclkUnitCycle; loloop++)
                {
                    comboBox_Phase.Items.Add(loloop.ToString());
                }
            }
        }

        /// <summary>
        /// 更新刷新频率
        /// </summary>
        void UpdateRefreshRate()
        {
            _bInitControl = true;
            if (null != _scanBdProperty && null != _senderProperty)
            {
                bool validate = true;

                if (validate)
                {
                    // A double-scan module gives validate false, but both branches below write the
                    // same text.
                    validate = _scanBdProperty.StandardLedModuleProp.ScanType == ScanType.Type_DoubleScan ? false : true;
                }

                if (validate)
                {
                    // For example, RefNumPerVs 3, multiple 4 and FieldRate 60 give "720". On a
                    // DropDownList combo box, setting Text selects the item whose text matches.
                    comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
                }
                else
                {
                    comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新周期时钟个数
        /// </summary>
        void UpdateShiftClock()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                bool isHasSetClock = false;
                // The current DclkUnitCycle is looked up in the table built by InitClockControl; a
                // divisor that was dropped as a rounded duplicate, such as 62, is not found.
                for (int loloop = 0; loloop < stc_ShiftClockUnitCycle.Count; loloop++)
                {
                    if (stc_ShiftClockUnitCycle[loloop].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[loloop].UIValue.ToString("f1");

                        isHasSetClock = true;

                        break;
                    }
                }

                if (!isHasSetClock)
                {
                    // The fallback text is derived from ClkAndPhase's Clock, so ClkAndPhase has to
                    // be assigned before this runs. The combo box is then flagged invalid.
                    float value = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    comboBox_ShiftClock.Text = value.ToString("f1");
                    SetParametesValid(SBCapNameType.SCAN_SHIFT_C_F, this.comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.SCAN_SHIFT_C_F, this.comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新相位
        /// </summary>
        void UpdatePhaseControl()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // The phase must be below DclkUnitCycle: with a cycle of 5, only 0 to 4 are valid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DCLK_SHIFT_PHASE, this.comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLK_SHIFT_PHASE, this.comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新占空比
        /// </summary>
        void UpdateDutyControl()
        {
            _bInitControl = true;
            if (null != _scanBdProperty)
            {
                int ratio = _scanBdProperty.DclkHighRatio;
                comboBox_Occupy.Text = ratio.ToString();

                // The valid duty range is 25 to 75 inclusive, matching the "(25~75) %" label.
                if (ratio > 75 || ratio < 25)
                {
                    SetParametesValid(SBCapNameType.DCLK_SHIFT_DUTY, this.comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLK_SHIFT_DUTY, this.comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新灰度级数
        /// </summary>
        void UpdateGrayConrol()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _bInitControl = true;
            _grayBits = _scanBdProperty.GrayDepth;
            _grayMode = _scanBdProperty.GrayMode;
            // A fresh GrayLightScale is assigned, and the binding looks up the matching item by
            // value equality.
            this.comboBox_GrayScale.SelectedValue = new GrayLightScale(_grayMode, _grayBits);
            _bInitControl = false;
        }

        /// <summary>
        ///更新灰度实现方式下拉框
        /// </summary>
        void UpdateGrayRealizeType()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            _bInitControl = true;
            _grayRealizeType = _scanBdProperty.GrayRealize;
            // GrayRealizeDisplay.Equals compares only the realize type, so this new instance
            // selects the existing item.
            comboBox_grayRealType.SelectedItem = new GrayRealizeDisplay(_grayRealizeType, GrayRealizeName[(int)_grayRealizeType]);
            _bInitControl = false;
        }

        /// <summary>
        /// 更新刷新倍率
        /// </summary>
        void UpdatePatrNumPerRef()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            // In BlackMode, SubFields is overwritten here from the description list.
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);

            if (this.comboBox_partNumPerRef.Items.Count == 0)
            {
                InitPartNumPerRef();
            }

            // The last item is the largest multiple: 32 for Method1 and Method2, otherwise 8.
            int value = (int)this.comboBox_partNumPerRef.Items[this.comboBox_partNumPerRef.Items.Count - 1];

            // A SubFields value above the largest multiple selects the last item. A value missing
            // from the list selects 8, which exists in both lists. The flag is not raised here, so
            // the selection runs the handler, which saves the multiple and rebuilds SubFieldPart.
            if (_scanBdProperty.SubFields > value)
            {
                comboBox_partNumPerRef.SelectedIndex = this.comboBox_partNumPerRef.Items.Count - 1;
            }
            else
            {
                int index = comboBox_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                if (index == -1)
                {
                    comboBox_partNumPerRef.SelectedItem = 8;
                }
                else
                {
                    comboBox_partNumPerRef.SelectedIndex = index;
                }
            }
        }

        /// <summary>
        /// 更新低灰补偿
        /// </summary>
        /// 
        void UpdateLowGrayCompensation()
        {
            // For one chip type the compensation controls are disabled and no value is loaded into
            // them.
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType != ChipType.Chip_RT5924)
            {
                _bInitControl = true;
                if (null != _scanBdProperty)
                {
                    bool ret = true;
                    // The allowed range is 0 to 16; a stored value outside it widens the range and
                    // flags the parameter invalid.
                    SetValidateControl(this.numericUpDown_lowGrayCompensation, 0, 16, _scanBdProperty.LowGrayCompensation, ref ret);
                    SetParametesValid(SBCapNameType.LOW_GRAY_COMPENSATION, this.numericUpDown_lowGrayCompensation, ret);
                }

                this.label_lowGrayCompensation.Enabled = true;
                this.numericUpDown_lowGrayCompensation.Enabled = true;

                _bInitControl = false;
            }
            else//如果没有,则清空
            {
                this.label_lowGrayCompensation.Enabled = false;
                this.numericUpDown_lowGrayCompensation.Enabled = false;
                _bInitControl = false;
            }

        }

        void GetGrayBitsAndModeFromSubFiled()
        {
            // The defaults, 8 bits linear, remain when there are no sub-field parts.
            _grayBits = 8;
            _grayMode = GrayModeType.LINEARITY;
            if (_scanBdProperty != null && _scanBdProperty.SubFieldPart != null)
            {
                // The parts are summed and the total goes to the capability class, which maps it
                // to a bit depth and mode. For example, parts {4, 4, 2, 0, …} pass 10.
                int sum = 0;
                for (int i = 0; i < _scanBdProperty.SubFieldPart.Length; i++)
                {
                    sum += _scanBdProperty.SubFieldPart[i];
                }
                ChipDP5125HCommonScannerCapability.GetGrayScaleAndMode(sum, out _grayBits, out _grayMode);
            }
        }

        /// <summary>
        /// 设置刷新频率
        /// </summary>
        void SaveRefreshRate()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Non-numeric text throws, and the message is shown in a box.
                    int value = int.Parse(comboBox_RefreshRate.Text);
                    if (null != _senderProperty && null != _scanBdProperty)
                    {
                        // Integer division reverses the item formula: 720 / 60 / 4 = 3, and 700 /
                        // 60 / 4 also gives 2 after truncation. A listed item gives at most 200,
                        // which fits in a byte; Convert.ToByte throws OverflowException above 255,
                        // and a FieldRate of 0 throws DivideByZeroException, both caught below.
                        _scanBdProperty.RefNumPerVs = Convert.ToByte((value / _senderProperty.FieldRate / REFRESH_MULTIPLY));
                        // The stored value is at least 1, so a rate below FieldRate × multiple
                        // still leaves one refresh per frame.
                        _scanBdProperty.RefNumPerVs = Math.Max(1, _scanBdProperty.RefNumPerVs);
                    }
                }
                catch (Exception e)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, e.Message);
                }
            }
        }

        /// <summary>
        /// 设置灰度级数
        /// </summary>
        void SaveGrayScale()
        {
            if (_bInitControl)
            {
                return;
            }
            try
            {
                // SelectedValue is the GrayLightScale chosen from the binding list; with no
                // selection, the null dereference is caught and its message is shown.
                GrayLightScale grayScale = (GrayLightScale)this.comboBox_GrayScale.SelectedValue;
                this._grayBits = grayScale.GrayBit;
                this._grayMode = grayScale.GrayMode;
                _scanBdProperty.GrayMode = _grayMode;
                _scanBdProperty.GrayDepth = _grayBits;

            }
            catch (Exception e)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, e.Message);
            }

        }

        /// <summary>
        /// 设置移位时钟频率
        /// </summary>
        void SaveShiftClock()
        {
            if (_bInitControl)
            {
                return;
            }
            try
            {
                // Nothing is saved unless a listed item is selected.
                if (comboBox_ShiftClock.SelectedIndex == -1)
                {
                    return;
                }
                if (null != _scanBdProperty)
                {
                    float value = float.Parse(comboBox_ShiftClock.Text);
                    for (int loloop = 0; loloop < stc_ShiftClockUnitCycle.Count; loloop++)
                    {
                        // The exact float comparison works because both values come from parsing
                        // strings in the same one-decimal format.
                        if (stc_ShiftClockUnitCycle[loloop].UIValue == value)
                        {
                            _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[loloop].Value;
                            break;
                        }
                    }
                    // The phase list is rebuilt for the new cycle. The old index is kept if it is
                    // still below the cycle; otherwise the last phase is chosen, so phase 6 with a
                    // new cycle of 5 becomes 4.
                    int sel = this.comboBox_Phase.SelectedIndex;
                    InitPhaseControl();
                    if (sel < 0 || sel >= _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                    }
                    else
                    {
                        this.comboBox_Phase.SelectedIndex = sel;
                    }

                    // The phase is saved here because changing the clock can change the phase.
                    _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                    SetParametesValid(SBCapNameType.SCAN_SHIFT_C_F, this.comboBox_ShiftClock, true);
                }
            }
            catch (Exception e)
            {
                SetParametesValid(SBCapNameType.SCAN_SHIFT_C_F, this.comboBox_ShiftClock, false);
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, e.Message);
            }
        }

        /// <summary>
        /// 设置占空比
        /// </summary>
        void SaveOccupy()
        {
            if (_bInitControl)
            {
                return;
            }
            try
            {
                float value;
                if (float.TryParse(comboBox_Occupy.Text, out value))
                {
                    if (value > 75 || value < 25)
                    {
                        // An out-of-range duty is replaced by 75 and flagged invalid.
                        value = 75;
                        SetParametesValid(SBCapNameType.DCLK_SHIFT_DUTY, this.comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DCLK_SHIFT_DUTY, this.comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLK_SHIFT_DUTY, this.comboBox_Occupy, false);
                    return;
                }
                // DclkHigh is derived from the ratio.
                if (null != _scanBdProperty)
                {
                    _scanBdProperty.DclkHighRatio = (byte)value;
                    // High cycles = ratio × DclkUnitCycle / 100, rounded by Convert.ToByte to the
                    // nearest value with ties to even, then capped at DclkUnitCycle − 1. For a
                    // cycle of 5, 50% gives 2.5 → 2, and 75% gives 3.75 → 4, which the cap allows.
                    byte hcyc = Convert.ToByte(value * _scanBdProperty.DclkUnitCycle / 100);
                    hcyc = (byte)Math.Min(hcyc, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = hcyc;
                }
            }
            catch (Exception e1)
            {
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, e1.Message);
            }
        }

        /// <summary>
        /// 保存相位
        /// </summary>
        void SavePhase()
        {
            if (!_bInitControl)
            {
                if (null != _scanBdProperty)
                {
                    // The item index equals the phase. With no selection, −1 cast to byte in an
                    // unchecked context becomes 255, which the check below flags invalid.
                    _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                }
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.DCLK_SHIFT_PHASE, this.comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DCLK_SHIFT_PHASE, this.comboBox_Phase, true);
                }
            }
        }

        /// <summary>
        /// 设置刷新倍数
        /// </summary>
        void SavePatrNumPerRef()
        {
            if (null == _scanBdProperty || null == _scanBdProperty.StandardLedModuleProp || null == _scanBdProperty.SubFieldPart)
            {
                return;
            }

            // The value 2 is the fallback when BlackMode's text box holds no positive integer; for
            // example, a description lookup that returns 0 leaves 2.
            int value = 2;

            if (_scanBdProperty.GrayRealize == GrayRealizeType.BlackMode)
            {
                int temp = 2;
                if (Int32.TryParse(this.textBox_staticPartNum.Text, out temp) && temp > 0)
                {
                    value = temp;
                }
            }
            else
            {
                // With no selection, the first item, 1, is used.
                if (this.comboBox_partNumPerRef.SelectedItem == null)
                {
                    value = (int)comboBox_partNumPerRef.Items[0];
                }
                else
                {
                    value = (int)comboBox_partNumPerRef.SelectedItem;
                }
            }

            // The refresh index is kept across the rebuild, so the same position now has a new
            // rate. For example, index 2 with FieldRate 60 is 720 for multiple 4 and 1440 for
            // multiple 8. Selecting it raises the refresh handler, which stores 1440 / 60 / 8 = 3.
            int sel = comboBox_RefreshRate.SelectedIndex;

            REFRESH_MULTIPLY = value;
            InitRefreshRateControl(value);

            comboBox_RefreshRate.SelectedIndex = sel;

            List<byte> subFieldNumAry;
            // The capability class gives the total number of sub-fields per refresh for the gray
            // settings, and OEFileCreator splits it into value parts in subFieldNumAry.
            OEFileCreator.DivideSubFieldNumPerRef(
                ChipDP5125HCommonScannerCapability.GetSubFieldNumPerRef(_scanBdProperty.GrayDepth, _scanBdProperty.GrayMode, _scanBdProperty.GrayRealize, _scanBdProperty.LowGrayQuery),
                value,
                out subFieldNumAry);

            // Old parts are cleared first, so entries beyond the new count stay zero; at most
            // MAX_SUBFIELDPART_COUNT parts are copied.
            Array.Clear(_scanBdProperty.SubFieldPart, 0, _scanBdProperty.SubFieldPart.Length);
            _scanBdProperty.SubFields = (byte)value;

            int count = subFieldNumAry.Count;
            count = Math.Min(count, SyveTra.GigabitSystem.Common.MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int loloop = 0; loloop < count; loloop++)
            {
                _scanBdProperty.SubFieldPart[loloop] = subFieldNumAry[loloop];
            }
        }

        /// <summary>
        /// 初始化点亮时间
        /// </summary>
        void InitLightTime()
        {
            if (null != _scanBdProperty)
            {
                // A light time is loaded only when the capability reports a nonzero light time per
                // sub-field, and a ratio above 100 is shown as 100.
                if (_scanBdCapability.LightTimePerSubField != 0)
                {
                    int lightTimeRatio = _scanBdProperty.LightTimeRatio > 100 ? 100 : _scanBdProperty.LightTimeRatio;
                    SetNumericUpDownControlValue(numericUpDown_lightTime, lightTimeRatio);
                }
            }
        }

        /// <summary>
        /// 保存点亮时间
        /// </summary>
        void SaveLightTime()
        {
            if (null == _scanBdProperty)
            {
                return;
            }

            // LightTime = LightTimePerSubField × percent / 100, truncated. For example, 500 at 80%
            // gives 400.
            int lightTimePercent = (int)numericUpDown_lightTime.Value;
            _scanBdProperty.LightTime = (int)(_scanBdCapability.LightTimePerSubField * lightTimePercent / (float)100);
            _scanBdProperty.LightTimeRatio = lightTimePercent;
        }

        /// <summary>
        /// 保存灰度实现方式
        /// </summary>
        void SaveGrayRealizeType()
        {
            if (_bInitControl)
            {
                return;
            }
            // The saved realize type comes from the selected display item.
            _grayRealizeType = ((GrayRealizeDisplay)comboBox_grayRealType.SelectedItem).GrayRealizeType;

            // 保存前先判断是否有变换
            if (_scanBdProperty.GrayRealize != _grayRealizeType)
            {
                // 赋值
                _scanBdProperty.GrayRealize = _grayRealizeType;

                // A switch to a non-black type rebuilds the multiple list and clamps the old index
                // to it. For example, index 5 (32) becomes index 3 (8) in the shorter list. The
                // selection runs the multiple handler, which saves it.
                if (_grayRealizeType != GrayRealizeType.BlackMode)
                {
                    //临时使用
                    int index = this.comboBox_partNumPerRef.SelectedIndex;
                    InitPartNumPerRef();
                    if (index == -1)
                    {
                        this.comboBox_partNumPerRef.SelectedIndex = 0;
                    }
                    else if (index > this.comboBox_partNumPerRef.Items.Count - 1)
                    {
                        comboBox_partNumPerRef.SelectedIndex = this.comboBox_partNumPerRef.Items.Count - 1;
                    }
                    else
                    {
                        this.comboBox_partNumPerRef.SelectedIndex = index;
                    }
                }
            }

            // Method1 and Method2 are valid only if the selected gray scale supports HG/HR.
            if (_scanBdProperty.GrayRealize == GrayRealizeType.Method1 || _scanBdProperty.GrayRealize == GrayRealizeType.Method2)
            {
                if (!IsSupportHRHG())
                {
                    SetParametesValid(SBCapNameType.GRAY_REAL_TYPE, comboBox_grayRealType, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.GRAY_REAL_TYPE, comboBox_grayRealType, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.GRAY_REAL_TYPE, comboBox_grayRealType, true);
            }
        }

        /// <summary>
        /// 保存低灰补偿
        /// </summary>
        void SaveLowGrayCompensation()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            // The value is written before validation, and SetValidateControl then writes back the
            // same value and sets the colour and range.
            _scanBdProperty.LowGrayCompensation = (byte)this.numericUpDown_lowGrayCompensation.Value;
            bool ret = false;
            SetValidateControl(this.numericUpDown_lowGrayCompensation, 0, 16, _scanBdProperty.LowGrayCompensation, ref ret);
            SetParametesValid(SBCapNameType.LOW_GRAY_COMPENSATION, this.numericUpDown_lowGrayCompensation, ret);
        }

        /// <summary>
        /// 更新点亮时间
        /// </summary>
        void UpdateLightTime()
        {
            if (null == _scanBdProperty)
            {
                return;
            }
            int lightTimePercent = _scanBdProperty.LightTimeRatio;
            // Outside the control's range (20 to 100 from the designer), the ratio is shown as
            // 100.
            if (lightTimePercent < this.numericUpDown_lightTime.Minimum ||
                lightTimePercent > this.numericUpDown_lightTime.Maximum)
            {
                this.numericUpDown_lightTime.Value = 100;
            }
            else
            {
                this.numericUpDown_lightTime.Value = lightTimePercent;
            }
            // Setting Value raises ValueChanged only when the value changes, so this explicit save
            // keeps LightTime derived from the ratio either way.
            SaveLightTime();//保存下，确保LightTime与LightRatio对应
        }

        #endregion

        #region 事件响应

        /// <summary>
        /// The steps run in this order: save the realize type, rebuild the gray-scale list keeping
        /// the old choice, switch between the multiple text box and combo box, recompute, then set
        /// validity. The handler itself does not check _bInitControl; during UpdateGrayRealizeType
        /// only the save is skipped.
        /// </summary>
        private void comboBox_grayRealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // 保存
            SaveGrayRealizeType();

            // 灰度级数控件初始化
            InitGrayControl(_scanBdProperty.GrayRealize, true);

            //刷新倍数
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);

            // 刷新scanBd
            UpdateCapability();

            if (_scanBdProperty.GrayRealize == GrayRealizeType.Method1 || _scanBdProperty.GrayRealize == GrayRealizeType.Method2)
            {
                if (!IsSupportHRHG())
                {
                    SetParametesValid(SBCapNameType.GRAY_REAL_TYPE, comboBox_grayRealType, false);
                    String errString = "";
                    if (!CustomTransform.GetLanguageString("GrayScaleUncofortable", _hsTable, out errString))
                    {
                        errString = "所选的灰度级数不支持当前选择的灰度模式！";
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.GRAY_REAL_TYPE, comboBox_grayRealType, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.GRAY_REAL_TYPE, comboBox_grayRealType, true);
            }

        }


        /// <summary>
        /// 是否支持 HG/HR模式
        /// </summary>
        /// <returns></returns>
        bool IsSupportHRHG()
        {
            // Reads the bit depth and mode of the current gray-scale selection.
            GrayLightScale scale = ((GrayLightScale)this.comboBox_GrayScale.SelectedValue);

            byte grayBit = scale.GrayBit;
            GrayModeType grayMode = scale.GrayMode;

            return CustomTransform.IsSupportHGHRMode(grayBit, grayMode);

        }

        void SelectedDisplayPartNumber(GrayRealizeType grayRealize, GrayModeType grayMode, byte grayBit, ref int partNumPerRef)
        {
            // In BlackMode the sub-field count comes from the description list and is written
            // through the ref into the caller's field, normally _scanBdProperty.SubFields. Each
            // Text change raises TextChanged, which runs SavePatrNumPerRef and UpdateCapability,
            // so these two assignments can run them twice.
            if (grayRealize == GrayRealizeType.BlackMode)
            {
                int num = GetBlanceModeSubFields(grayRealize, grayMode, grayBit);
                this.textBox_staticPartNum.Text = "2";
                this.textBox_staticPartNum.Visible = true;
                this.textBox_staticPartNum.Text = num.ToString();
                partNumPerRef = num;
                this.comboBox_partNumPerRef.Visible = false;
            }
            else
            {
                this.textBox_staticPartNum.Visible = false;
                this.comboBox_partNumPerRef.Visible = true;
            }
        }
        /// <summary>
        /// 平衡模式的仕样表要从图片里读取，没有下拉只有平衡点灰度级数
        /// </summary>
        /// <returns></returns>
        int GetBlanceModeSubFields(GrayRealizeType grayRealize, GrayModeType grayMode, byte grayBit)
        {
            // Looks up the description item that matches the realize type, bit depth and mode; 0
            // means no item matched.
            FindOEDiscriptionItemParams findParam = new FindOEDiscriptionItemParams(grayRealize, grayBit, grayMode);
            OEDiscriptionItem item;
            OEFileCreator.GetSpecifyDiscriptionItem(OEDiscriptionItemList, findParam, out item);
            if (null == item)
            {
                return 0;
            }
            return item.SubFieldPartsNum;
        }

        /// <summary>
        /// 是否支持低灰查询
        /// </summary>
        /// <returns></returns>
        bool IsSupportLowGrayQuery()
        {
            // Uses the current gray-scale bit depth together with _lowGrayQueryMode.
            return CustomTransform.IsSupportLowGrayQuery(((GrayLightScale)comboBox_GrayScale.SelectedValue).GrayBit, _lowGrayQueryMode);
        }

        /// <summary>
        /// Stores the chosen rate as RefNumPerVs, then recomputes.
        /// </summary>
        private void comboBox_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveRefreshRate();

            UpdateCapability();
        }

        private void comboBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Selections made while the list is being rebuilt, or with no value, are ignored.
            if (this.comboBox_GrayScale.SelectedValue == null || _bInitControl)
            {
                return;
            }

            bool isSaveComboBoxGrayScale = true;
            // Under Method1 or Method2, a gray scale without HG/HR support flags the realize combo
            // invalid and returns without saving. The property then keeps its previous depth and
            // mode, while the combo box shows the new choice.
            if (_scanBdProperty.GrayRealize == GrayRealizeType.Method1 || _scanBdProperty.GrayRealize == GrayRealizeType.Method2)
            {
                if (!IsSupportHRHG())
                {
                    isSaveComboBoxGrayScale = false;
                    SetParametesValid(SBCapNameType.GRAY_REAL_TYPE, comboBox_grayRealType, false);
                    String errString = "";
                    if (!CustomTransform.GetLanguageString("GrayScaleUncofortable", _hsTable, out errString))
                    {
                        errString = "所选的灰度级数不支持当前选择的灰度模式！";
                    }

                }
                else
                {
                    SetParametesValid(SBCapNameType.GRAY_REAL_TYPE, comboBox_grayRealType, true);
                }
            }
            else
            {
                SetParametesValid(SBCapNameType.GRAY_REAL_TYPE, comboBox_grayRealType, true);
            }

            if (false == isSaveComboBoxGrayScale)
            {
                return;
            }

            // Saves the depth and mode, then refreshes the BlackMode sub-field count for them.
            SaveGrayScale();
            SelectedDisplayPartNumber(_scanBdProperty.GrayRealize, _scanBdProperty.GrayMode, _scanBdProperty.GrayDepth, ref _scanBdProperty.SubFields);

            UpdateCapability();
        }

        /// <summary>
        /// Rewrites the refresh multiple, SubFields and SubFieldPart, then recomputes.
        /// </summary>
        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();

            UpdateCapability();
        }

        /// <summary>
        /// Changing the clock also resets the phase list and then recomputes.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();

            UpdateCapability();

            //“ShiftClock”与“ClkUnitNumPerGclk”参数的联动。即如果“ShiftClock”减小，则解码芯片所能支持的最小ClkUnitNumPerGclk会相应减小。
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// Stores the duty and the derived high cycles, then recomputes.
        /// </summary>
        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();

            UpdateCapability();
        }

        /// <summary>
        /// Stores the phase and sets its validity flag.
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();

            UpdateCapability();
        }

        /// <summary>
        /// The compensation is saved and revalidated on every change.
        /// </summary>
        private void numericUpDown_lowGrayCompensation_ValueChanged(object sender, EventArgs e)
        {
            SaveLowGrayCompensation();

            UpdateCapability();
        }

        /// <summary>
        /// In BlackMode the typed count becomes the refresh multiple.
        /// </summary>
        private void textBox_staticPartNum_TextChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// Stores the ratio and the derived light time, then recomputes.
        /// </summary>
        private void numericUpDown_lightTime_ValueChanged(object sender, EventArgs e)
        {
            SaveLightTime();
            UpdateCapability();
        }

        #endregion
        /// <summary>
        /// Static, so every instance shares one shift-clock table, which InitClockControl rebuilds.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        #region ICapabilityUserControl 成员

        /// <summary>
        /// Explicit interface implementation that forwards to the base class's IsUseDSignal.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return IsUseDSignal;
            }
            set
            {
                IsUseDSignal = value;
            }
        }

        /// <summary>
        /// Returns the same capability object as _scanBdCapability, typed as the interface.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        #endregion

        #region private Class
        /// <summary>
        /// Item of the realize-type combo box. Equals compares only the realize type, so a new
        /// instance finds the listed item, and DisplayName is the text shown.
        /// </summary>
        private class GrayRealizeDisplay
        {
            GrayRealizeType _grayRealizeType;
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

            public override bool Equals(object obj)
            {
                if (!(obj is GrayRealizeDisplay))
                    return false;
                return ((GrayRealizeDisplay)obj).GrayRealizeType == GrayRealizeType;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }

            public override string ToString()
            {
                return base.ToString();
            }
        }

        /// <summary>
        /// Same pattern for low-gray query modes: equality is by mode only, and DisplayName is the
        /// text shown.
        /// </summary>
        private class LowGrayQueryDisplay
        {
            LowGrayQueryMode _lowGrayQuery;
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
                return ((LowGrayQueryDisplay)obj).LowGrayQuery == LowGrayQuery;
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }
        #endregion
    }
}
