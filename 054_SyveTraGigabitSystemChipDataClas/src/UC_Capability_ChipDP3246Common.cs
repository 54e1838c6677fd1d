/*
 * Edits scan-board capability settings in a WinForms panel. ScanBdProperty and SenderProperty are
 * handed in, their fields fill the combo boxes and numeric boxes, and user edits are written back
 * into the held ScanBoardProperty object. Assigning either property runs UpdateParameters, which
 * first rebuilds item lists, then selects the stored values, then shows or hides the panels tied
 * to the module's DecodeType. Most control events call a Save method and then UpdateCapability,
 * which recomputes capability figures through the chip's scanner capability object and colors key
 * combos red or black. The _bInitControl flag is raised while code sets controls so the gated Save
 * methods leave the property alone. ScanBdProperty must be assigned before SenderProperty, because
 * the 2012 and SM5266 panel updates read it unconditionally.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.Files;
    using SyveTra.GigabitSystem.UI.NewChip;
    using Nova.Windows.Forms;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Implements ICapabilityUserControl on top of UC_Capability_Base. State lives in the held
    /// ScanBoardProperty plus a few cached fields. The two static map tables below are shared by
    /// every instance of this control.
    /// </summary>
    public class UC_Capability_ChipDP3246Common : UC_Capability_Base, ICapabilityUserControl
    {
        /// <summary>
        /// Read only by UpdateDClock. When the stored unit cycle has no entry in the shift-clock
        /// table, it divides this value's Clock by DclkUnitCycle to get the frequency it shows.
        /// ClkAndPhase must therefore be set before that fallback runs.
        /// </summary>
        private ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// Created in the constructor. Its ScanBdCap recomputes brightness efficiency and minimum
        /// OE width in UpdateCapability and is exposed through ScanBdCapability.
        /// </summary>
        ChipDP3246CommonInfo _chipInfo = null;

        /// <summary>
        /// Designer-created controls. The panels panel_9739Decode, panel_5958Decode,
        /// panel_Decode2019 and panel_Decode2012, plus the TDelay and EliminationMode controls, are
        /// shown only for matching decode types. The Update…DecodeUIShow methods and
        /// InitD7266EliminationMode decide their visibility.
        /// </summary>
        private Label label_EliminationMode;
        private Label label_Phase50;
        private ToolTip toolTip1;
        private GroupBox groupBox_PerformanceParameter;
        private Nova.Control.ComboBoxWithTooltip comboBox_grayRealType;
        private ComboBox cb_GrayScale;
        private Label label_grayRealizeType;
        private ComboBox comboBox_RefreshRate;
        private Label label_MinOEVaue;
        private NumericUpDown numericUpDown_lowGrayCompensation;
        private Label label_lineMultiple50;
        private Label label_lowGrayCompensation;
        private Label label_MinOE36;
        private Nova.Control.ComboBoxWithTooltip cb_partNumPerRef;
        private Label lb_HZ;
        private Label label_LEDRefreshRate50;
        private Label label_GrayScale50;
        private Label lb_BrightEcyValue;
        private Label label_BrightEfficiency50;
        private GroupBox groupBox_RowDecoding;
        private NumericUpDown numUD_ctrlEndPoint;
        private Label lb_ctrlEndPointMax;
        private Label label_ctrlEndPoint;
        private NumericUpDown numUD_lineOccation;
        private Label lb_lineCPCount;
        private Label label_lineCP50;
        private Label lb_blankTimeUnit;
        private NumericUpDown numUD_lineBlank;
        private Label label_LineBlanking50;
        private NumericUpDown numUD_TDelayNum;
        private Label lb_OccupyPercent;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private Label lb_MHZ;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private Label label_ShiftClock50;
        private Label label_Occupy50;
        private GroupBox groupBox_DataClock;
        private Label label_LineBlankVoltage;
        private Panel panel_9739Decode;
        private NumericUpDown numUD_LineBlankVoltage;
        private NumericUpDown numUD_StartScan2;
        private Label label_SatrtScan2;
        private NumericUpDown numUD_StartScan1;
        private Label label_StartScan1;
        private Panel panel_5958Decode;
        private Label label_ctrlEndPoint1;
        private Label label_ctrlEndPointMax1;
        private NumericUpDown numUD_ctrlEndPoint1;
        private Label label_lineCP51;
        private NumericUpDown numUD_lineOccation1;
        private Label label_lineCPCount501;
        private Label label_ShadowEliminationEnhanced;
        private CheckBox checkBox_ShadowEliminationEnhancedEnable;
        private NumericUpDown numUD_ShadowEliminationPotentialLevel;
        private Panel panel_Decode2019;
        private Label label_ShadowEliminationPotentialLevel;
        private Label label_TDelayNum;
        private Label label_TDelay;
        private NumericUpDown numUD_EliminatePotential;
        private Label label_EliminatePotential;
        private NumericUpDown numUD_EliminateMode;
        private Label label_EliminateMode;
        private Panel panel_Decode2012;
        private Nova.Control.ComboBoxWithTooltip cb_EliminationMode;
        private CheckBox checkBox_DoubleEdgeMode;
        private Label label_DoubleEdgeMode;
        /// <summary>
        /// 扫描板属性
        /// </summary>
        public ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            // Its figures reflect the last call of ScanBdCap.UpdateParameters made by
            // UpdateCapability.
            get { return _chipInfo.ScanBdCap; }
        }

        /// <summary>
        /// 扫描板参数设置结构
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set
            {
                _scanBdProperty = value; // C#按引用传递，直接对其操作
                // Rebuilds and reselects every control from the new object. If SenderProperty has
                // not been set yet, the refresh-rate list stays empty and the capability figures
                // are not recomputed.
                UpdateParameters();
            }
        }

        /// <summary>
        /// 发送卡参数设置结构
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // Setting the sender also runs the full refresh, because the refresh-rate list and
                // the subfield limit both use its FieldRate.
                UpdateParameters();
            }
        }

        /// <summary>
        /// 扫描板时钟及相位值
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            // Only stores the value; no control is refreshed until the next UpdateParameters.
            set { _clkAndPhase = value; }
        }

        /// <summary>
        /// Both events pass the raising combo box as sender and null event arguments.
        /// RefreshRateEvent fires after each refresh-list rebuild, each reselection and each user
        /// change, even when the list is empty.
        /// </summary>
        public event EventHandler RefreshRateEvent = null;
        public event EventHandler GrayScaleEvent = null;

        /// <summary>
        /// 产品的输入参数是否符合"非法参数规则"。
        /// 判读依据为：是否存在 输入参数组合::"非法输入参数规则" = True。
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        /// <summary>
        /// Multiplier between RefNumPerVs and the displayed refresh rate. It starts at 4 and
        /// SavePartNumPerRef overwrites it with the selected subfield count. Example: FieldRate 60,
        /// multiplier 16 and RefNumPerVs 2 display 1920.
        /// </summary>
        private int REFRESH_MULTIPLY = 4;
        /// <summary>
        /// Chooses whether refresh-rate entries include the partNum factor. InitRefreshRateControl
        /// sets it to true just before building the list.
        /// </summary>
        private bool _bRefreshMultiply = true;
        /// <summary>
        /// Cached gray realize mode. IntiPartNumPerRef and SaveGrayRealizeType read it to pick the
        /// subfield list, and SaveGrayRealizeType copies it into the property when the two differ.
        /// </summary>
        private GrayRealizeType _grayRealizeType = GrayRealizeType.GRAYREALIZE_HGHRF;
        /// <summary>
        /// Full set of fifteen subfield counts, filled by the constructor. CheckDataIsOk copies the
        /// entries not above its computed limit into _newPatrNumPerRefList. SaveGrayRealizeType
        /// prefers that filtered list when it is non-empty.
        /// </summary>
        List<int> _origialPatrNumPerRefList = new List<int>();
        List<int> _newPatrNumPerRefList = new List<int>();
        /// <summary>
        /// Raised only around the SaveGrayRealizeType call in CheckDataIsOk. It keeps that call
        /// from reading the gray realize combo back into _grayRealizeType, and it makes
        /// cb_partNumPerRef_SelectedIndexChanged skip saving while the subfield list is rebuilt.
        /// </summary>
        bool _isSetNewItem = false;
        /// <summary>
        /// While true, the refresh rate, gray scale, shift clock, phase, occupy, gray realize type
        /// and line scan time saves ignore control changes, as do the cb_GrayScale and
        /// cb_EliminationMode handlers. SaveLineBlank, SavePartNumPerRef and the other row-decoding
        /// saves do not check it.
        /// </summary>
        bool _bInitControl = false;                                   // 初始化控件
        /// <summary>
        /// Data source of cb_GrayScale. InitGrayControl clears and refills it with ComboBoxDataSet
        /// items whose Data is a GrayLightScale, bound through the Name and Data members.
        /// </summary>
        private BindingSource _grayScaleDs = new BindingSource();

        /// <summary>
        /// 扫描板参数设置结构,改为ScanBoardProperty类，直接对其引用，不必为不同类别的芯片重复定义
        /// </summary>
        ScanBoardProperty _scanBdProperty = null;

        /// <summary>
        /// 发送卡参数设置结构
        /// </summary>
        SenderProperty _senderProperty = null;

        /// <summary>
        /// 产品能力值是否有变化
        /// </summary>
        public event EventHandler CapValueChanged = null;

        /// <summary>
        /// Static, so all instances share these tables. InitDClockControl and
        /// InitD7266EliminationMode clear and refill them, and lookups read whatever the most
        /// recent rebuild left. A shift-clock entry pairs a unit cycle count with its two-decimal
        /// clock value; an elimination entry pairs a stored mode value with its combo text.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        private static List<EliminationModeMapTable> stc_EliminationModeMap = new List<EliminationModeMapTable>();

        public UC_Capability_ChipDP3246Common()
            : base()
        {
            InitializeComponent();
            ChipType = new ChipType(267);

            _chipInfo = new ChipDP3246CommonInfo();

            DoubleBuffered = true;

            // Same fifteen values as the non-BRIGHT branch of IntiPartNumPerRef, from 16 to 160.
            // Nothing changes the list after construction, so it serves as the unfiltered
            // fallback.
            _origialPatrNumPerRefList.Add(16);
            _origialPatrNumPerRefList.Add(20);
            _origialPatrNumPerRefList.Add(24);
            _origialPatrNumPerRefList.Add(28);
            _origialPatrNumPerRefList.Add(32);
            _origialPatrNumPerRefList.Add(36);
            _origialPatrNumPerRefList.Add(40);
            _origialPatrNumPerRefList.Add(44);
            _origialPatrNumPerRefList.Add(48);
            _origialPatrNumPerRefList.Add(52);
            _origialPatrNumPerRefList.Add(56);
            _origialPatrNumPerRefList.Add(64);
            _origialPatrNumPerRefList.Add(80);
            _origialPatrNumPerRefList.Add(128);
            _origialPatrNumPerRefList.Add(160);
        }

        /// <summary>
        /// 保存参数到全局结构体
        /// </summary>
        public void SaveParameter()
        {
            // Writes every control back into the property in a fixed order. SaveRefreshRate runs
            // before SavePartNumPerRef, so RefNumPerVs is derived with the previous
            // REFRESH_MULTIPLY; SavePartNumPerRef then resets the multiplier and rebuilds the
            // refresh list. The gated Save methods do nothing while _bInitControl is true.
            SaveRefreshRate();
            SaveGrayScale();
            SaveShiftClock();
            SavePhase();
            SaveOccupy();
            SavePartNumPerRef();
            SaveLineBlank();
            SaveRowChangePoint();
            SaveCtrlEndPoint();
            SaveLineScanTime();
            SaveLowGrayCompensation();
            SaveGrayRealizeType();
            SaveClkDataTransMode();
        }
        /// <summary>
        /// 更新界面参数
        /// </summary>
        public void UpdateParameters()
        {
            // The Init steps build item lists and must come before the Update steps, which select
            // items by index, value or text that exist only once the lists are filled. The refresh
            // list uses the current REFRESH_MULTIPLY, which is 4 until a subfield count is saved.
            InitRefreshRateControl(REFRESH_MULTIPLY);
            if (_scanBdProperty != null)
            {
                // selectedLast is false, so the old gray selection is not restored here;
                // UpdateGrayConrol later selects the level stored in the property.
                // _grayRealizeType is cached next because IntiPartNumPerRef reads it.
                InitGrayControl(_scanBdProperty.GrayRealize, false);
                _grayRealizeType = _scanBdProperty.GrayRealize;
            }
            InitDClockControl();
            InitPhaseControl();
            IntiPartNumPerRef();
            InitLinkBlankControl();
            InitGrayRealizeType();


            // These steps select the stored values in the rebuilt controls. Several of them raise
            // the controls' change events, and the _bInitControl flag suppresses only part of the
            // resulting saves.
            UpdateDClock();
            UpdatePhase();
            UpdateOccupy();
            UpdatePatrNumPerRef();
            UpdateLineBlank();
            UpdateCtrlEndPoint();
            UpdateRowChangePoint();
            UpdateLowGrayCompensation();
            UpdateRefreshRate();
            UpdateGrayConrol();
            UpdateGrayRealizeType();
            UpdateClkDataTransMode();
            // Runs after every value is shown, so the recomputed figures and the red or black
            // coloring match the displayed settings.
            UpdateCapability();

            // Each method shows its decode-specific controls for a matching DecodeType and hides
            // them otherwise. Panels that are shown are placed 5 pixels below
            // groupBox_RowDecoding.
            Update9739DecodeUIShow();
            Update2018DecodeUIShow();
            Updata2012DecodeUIShow();
            Update5958DecodeUIShow();
            UpdateSM5266DecodeUIShow();
            // Runs last and selects the stored elimination mode itself after rebuilding its list.
            InitD7266EliminationMode();
        }

        /// <summary>
        /// Recomputes the capability for the current settings. CheckDataIsOk first filters the
        /// allowed subfield counts. With both properties set, SubFields below 16 is raised to 16,
        /// then ScanBdCap.UpdateParameters runs with the sender's FieldRate. A false result turns
        /// the subfield, shift-clock and gray-scale combos red; a true one turns them black, raises
        /// CapValueChanged and refreshes the efficiency, minimum OE and blank-time labels.
        /// </summary>
        public void UpdateCapability()
        {
            //===检查与更新扫描板实际消隐时间
            if (!CheckDataIsOk()) return;

            if (_scanBdProperty != null && _senderProperty != null)
            {
                ChipType decPropeChip = _scanBdProperty.StandardLedModuleProp.DriverChipType;
                // Raising SubFields to 16 and reselecting keeps the combo in step. Example: a
                // stored 8 becomes 16, and the entry 16 is selected, or the first entry when 16 is
                // not in the list.
                if (_scanBdProperty.SubFields < 16)
                {
                    _scanBdProperty.SubFields = 16;
                    UpdatePatrNumPerRef();
                }
                // The scanner capability receives the whole property and the sender's FieldRate.
                // Its boolean result decides the coloring and whether CapValueChanged fires and
                // the labels refresh.
                if (!_chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate))
                {
                    cb_partNumPerRef.ForeColor = Color.Red;
                    comboBox_ShiftClock.ForeColor = Color.Red;
                    cb_GrayScale.ForeColor = Color.Red;
                }
                else
                {
                    cb_partNumPerRef.ForeColor = Color.Black;
                    comboBox_ShiftClock.ForeColor = Color.Black;
                    cb_GrayScale.ForeColor = Color.Black;

                    // 方便其他窗口在显示能力集时，不需要重复更新
                    if (CapValueChanged != null)
                        CapValueChanged(this, new EventArgs());

                    // A negative efficiency is shown as 0. Example: 0.8532 is shown as "85.32%".
                    float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0.0f;
                    lb_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";
                    // Shows MinimumOE followed by an ns suffix.
                    label_MinOEVaue.Text = _chipInfo.ScanBdCap.MinimumOE.ToString() + " ns";
                    // The blank-time text is DclkUnitCycle × BlankUnitNumPerScan × 8 / 1000, with
                    // two decimals. Example: 4 × 10 × 8 / 1000 gives "(=0.32us)".
                    lb_blankTimeUnit.Text = "(=" + (_scanBdProperty.DclkUnitCycle * _scanBdProperty.BlankUnitNumPerScan * 8 / 1000f).ToString("f2") + "us)";
                }
            }
        }

        /// <summary>
        /// Finds the largest subfield count that the current clock, scan type, field rate and
        /// shift-unit count allow. It colors the three key combos red when that limit is below 32,
        /// keeps the listed counts not above it, and rebuilds cb_partNumPerRef through
        /// SaveGrayRealizeType with _isSetNewItem raised.
        /// </summary>
        private bool CheckDataIsOk()
        {
            // Without a sender there is no FieldRate to compute the limit from, so the method
            // returns at once.
            if (_senderProperty == null) return true;

            // Adjusts a local copy of ShiftUnitNum, not the stored property, before the limit is
            // computed.
            var shiftUnitNum = _scanBdProperty.ShiftUnitNum;
            if (_scanBdProperty.IsSymmetricalOutputMode)       //3246对称模式时，要减半
                shiftUnitNum = shiftUnitNum / 2;

            // Three- or four-door layouts also divide the shift units by 4, on top of any halving.
            // Example: 256 units in symmetrical mode with four doors become 256 / 2 / 4 = 32.
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(_scanBdProperty);
            if (doorCount == 3 || doorCount == 4)
                shiftUnitNum = shiftUnitNum / 4;

            // The limit is computed from the shift-clock unit cycle, the scan type's integer
            // value, the field rate and the adjusted shift-unit count.
            int patnNumPerRef = ChipDP3246CommonScannerCapability.GetPatrNumPerRef(_scanBdProperty.DclkUnitCycle, (int)_scanBdProperty.StandardLedModuleProp.ScanType, _senderProperty.FieldRate, shiftUnitNum);
            // Below 32 the combos are flagged, but the filtered list is still built below.
            if (patnNumPerRef < 32)
            {
                cb_partNumPerRef.ForeColor = Color.Red;
                comboBox_ShiftClock.ForeColor = Color.Red;
                cb_GrayScale.ForeColor = Color.Red;
            }
            else
            {
                cb_partNumPerRef.ForeColor = Color.Black;
                comboBox_ShiftClock.ForeColor = Color.Black;
                cb_GrayScale.ForeColor = Color.Black;
            }
            // Example: a limit of 50 keeps 16 through 48, which is nine entries. A limit below 16
            // keeps none, and SaveGrayRealizeType then falls back to the full list.
            _newPatrNumPerRefList.Clear();
            for (int i = 0; i < _origialPatrNumPerRefList.Count; i++)
            {
                if (_origialPatrNumPerRefList[i] <= patnNumPerRef)
                {
                    _newPatrNumPerRefList.Add(_origialPatrNumPerRefList[i]);
                }
            }
            // SaveGrayRealizeType still checks _bInitControl, so when this runs while the flag is
            // set the rebuild is skipped. _isSetNewItem is cleared right after, so later user
            // changes to the subfield combo are saved.
            _isSetNewItem = true;
            SaveGrayRealizeType();
            _isSetNewItem = false;
            return true;
        }

        /// <summary>
        /// Raises RefreshRateEvent with the refresh-rate combo as sender, only when a handler is
        /// attached.
        /// </summary>
        private void OmRefreshRateEvent()
        {
            if (RefreshRateEvent != null)
            {
                RefreshRateEvent(this.comboBox_RefreshRate, null);
            }
        }

        /// <summary>
        /// 灰度级改变时
        /// </summary>
        private void OnGrayScaleEvent()
        {
            if (GrayScaleEvent != null)
            {
                GrayScaleEvent(cb_GrayScale, null);
            }
        }

        #region######################### 界面响应事件 #############################
        /// <summary>
        /// Order matters: RefNumPerVs is saved before listeners are told and before the capability
        /// is recomputed from it.
        /// </summary>
        private void cb_RefreshRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveRefreshRate();
            OmRefreshRateEvent();
            UpdateCapability();
        }

        /// <summary>
        /// Handles a new gray level. In gray-first mode a level that CustomTransform rejects is
        /// refused; otherwise the level is saved, GrayScaleEvent is raised and the capability is
        /// recomputed.
        /// </summary>
        private void cb_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips changes made while InitGrayControl or another refresh fills the list, and
            // skips the moment when the bound list has no selection.
            if (cb_GrayScale.SelectedValue == null || _bInitControl == true)
            {
                return;
            }
            bool isSupportHRHG = this.IsSupportHRHG();
            bool isSave = true;
            // When refused, the gray realize combo is flagged and a warning is shown. GrayMode and
            // GrayDepth keep their previous values even though the combo shows the new level.
            if (_scanBdProperty.GrayRealize == GrayRealizeType.GRAYREALIZE_GRAYF)
            {
                if (!isSupportHRHG)
                {
                    isSave = false;
                    SetParametesValid(SBCapNameType.HgHrMode, comboBox_grayRealType, false);  //在设置之前，显示灰度的红叉
                    string inform = "";
                    // The message text comes from the language table under the given key; the
                    // Chinese literal is used when the key is missing.
                    if (!CustomTransform.GetLanguageString("GrayScaleUncofortable", _hsTable, out inform))
                        inform = "所选的灰度级数不支持当前选择的灰度模式！";
                    CustomMessageBox.ShowCustomMessageBox(ParentForm, inform, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                }
            }
            if (isSave)
            {
                SaveGrayScale();
                OnGrayScaleEvent();
                UpdateCapability();
            }
        }

        /// <summary>
        /// The shift clock, phase and occupy handlers each save their own field and then recompute
        /// the capability. SaveShiftClock also rebuilds the phase list for the new unit cycle.
        /// </summary>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();
            UpdateCapability();
        }

        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
            UpdateCapability();
        }

        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
            UpdateCapability();
        }

        /// <summary>
        /// Typed text is saved on every keystroke by reusing the selection handler. SaveOccupy
        /// clamps out-of-range numbers and flags the box, while cb_Occupy_Validating blocks leaving
        /// the box.
        /// </summary>
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            cb_Occupy_SelectedIndexChanged(null, null);
        }

        /// <summary>
        /// Runs when focus leaves the duty box. Text that is not an integer, or an integer outside
        /// 25 to 75, cancels the focus change and shows a warning. Example: "80" and "50.5" are
        /// both refused here, though SaveOccupy has already stored 75 and 50 for them.
        /// </summary>
        private void cb_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            int number;
            if (!Int32.TryParse(comboBox_Occupy.Text, out number))
            {
                e.Cancel = true;
                string message = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out message))
                    message = "占空比必须为整数！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
            if (number > 75 || number < 25)
            {
                e.Cancel = true;
                string message = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out message))
                    message = "占空比必须在25-75之间！";
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, message, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                return;
            }
        }


        /// <summary>
        /// Saves the compensation and recomputes. This also happens when code sets the box, because
        /// SaveLowGrayCompensation does not check _bInitControl.
        /// </summary>
        private void numericUpDown_lowGrayCompensation_ValueChanged(object sender, EventArgs e)
        {
            SaveLowGrayCompensation();
            UpdateCapability();
        }

        /// <summary>
        /// While CheckDataIsOk rebuilds the subfield list, the selection changes made by that
        /// rebuild are not saved.
        /// </summary>
        private void cb_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (_isSetNewItem)
            {
                return;
            }
            SavePartNumPerRef();
            UpdateCapability();
        }

        /// <summary>
        /// A new gray realize mode changes both lists. SaveGrayRealizeType rebuilds the subfield
        /// counts, UpdatePatrNumPerRef reselects the stored SubFields, and InitGrayControl rebuilds
        /// the gray levels, restoring the old level when it still exists.
        /// </summary>
        private void comboBox_grayRealType_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGrayRealizeType();
            UpdatePatrNumPerRef();
            InitGrayControl(_scanBdProperty.GrayRealize, true);
        }

        private void numUD_lineBlank_ValueChanged(object sender, EventArgs e)
        {
            SaveLineBlank();
            UpdateCapability();
        }

        private void numUD_lineOccation_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint();
            UpdateCapability();
        }

        private void numUD_ctrlEndPoint_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint();
            UpdateCapability();
        }

        /// <summary>
        /// Toggling double-edge mode changes every clock value, so the shift-clock list is rebuilt
        /// and the stored unit cycle is reselected in it. Only Click is handled, so setting Checked
        /// from code does not save.
        /// </summary>
        private void checkBox_DoubleEdgeMode_Click(object sender, EventArgs e)
        {
            SaveClkDataTransMode();
            InitDClockControl();
            UpdateDClock();
        }
        #endregion

        #region######################### 控件初始化 #############################
        /// <summary>
        /// 初始化ShiftClock控件
        /// </summary>
        private void InitDClockControl()
        {
            // Builds the shift-clock list from unit cycles 32 down to 4, each shown as 125 /
            // (cycle × multiple) with two decimals, so entries run from the lowest clock to the
            // highest. Example: single edge shows "3.91" for 32 and "31.25" for 4; double edge
            // shows "12.50" for 5. An entry whose two-decimal text is already listed is dropped,
            // and each kept entry is recorded in the static map.
            if (this._scanBdProperty != null)
            {
                const Byte minUnit = 4; //当为单边沿模式时，点时钟最小周期为4
                const Byte maxUnit = 32;//当为双边沿时,点时钟最大周期为32
                this.comboBox_ShiftClock.Items.Clear();
                stc_ShiftClockUnitCycle.Clear();
                float clkValue;
                string text;

                // ChipPropey must be a ChipDP3246CommonRGBVExtendProperty here. ClkDataTransMode 0
                // gives multiple 1; any other value doubles the divisor.
                int multiple = ((_scanBdProperty.ChipPropey as ChipDP3246CommonRGBVExtendProperty).ClkDataTransMode == 0) ? 1 : 2;
                for (int i = maxUnit; i >= minUnit; --i)
                {
                    clkValue = 125.0f / (i * multiple);
                    text = clkValue.ToString("f2");
                    if (!this.comboBox_ShiftClock.Items.Contains(text))
                    {
                        this.comboBox_ShiftClock.Items.Add(text);
                        ShiftClockMapTable mapTable = new ShiftClockMapTable();
                        // Value keeps the unit cycle. UIValue is the float parsed back from the
                        // shown text, so SaveShiftClock can match it exactly against float.Parse
                        // of the combo text.
                        mapTable.Value = (byte)i;
                        mapTable.UIValue = float.Parse(text);
                        stc_ShiftClockUnitCycle.Add(mapTable);
                    }
                }
            }
        }

        /// <summary>
        /// 初始化Phase控件
        /// </summary>
        private void InitPhaseControl()
        {
            // Offers phases 0 through DclkUnitCycle − 1; example: a unit cycle of 5 gives "0" to
            // "4". Clearing the items drops the selection, so callers reselect afterwards.
            if (this._scanBdProperty != null)
            {
                this.comboBox_Phase.Items.Clear();
                for (int i = 0; i < this._scanBdProperty.DclkUnitCycle; ++i)
                {
                    this.comboBox_Phase.Items.Add(((Byte)i).ToString());
                }
            }
        }

        /// <summary>
        /// 初始化PartNumPerRef控件
        /// </summary>
        private void IntiPartNumPerRef()
        {
            // Fills the subfield combo from the cached mode. BRIGHT gets eight counts from 20 to
            // 56 without 32 and 44; every other mode gets the same fifteen counts as the
            // constructor's list.
            this.cb_partNumPerRef.Items.Clear();
            if (_grayRealizeType == GrayRealizeType.GRAYREALIZE_BRIGHT)
            {
                this.cb_partNumPerRef.Items.Add(20);
                this.cb_partNumPerRef.Items.Add(24);
                this.cb_partNumPerRef.Items.Add(28);
                this.cb_partNumPerRef.Items.Add(36);
                this.cb_partNumPerRef.Items.Add(40);
                this.cb_partNumPerRef.Items.Add(48);
                this.cb_partNumPerRef.Items.Add(52);
                this.cb_partNumPerRef.Items.Add(56);
            }
            else
            {
                this.cb_partNumPerRef.Items.Add(16);
                this.cb_partNumPerRef.Items.Add(20);
                this.cb_partNumPerRef.Items.Add(24);
                this.cb_partNumPerRef.Items.Add(28);
                this.cb_partNumPerRef.Items.Add(32);
                this.cb_partNumPerRef.Items.Add(36);
                this.cb_partNumPerRef.Items.Add(40);
                this.cb_partNumPerRef.Items.Add(44);
                this.cb_partNumPerRef.Items.Add(48);
                this.cb_partNumPerRef.Items.Add(52);
                this.cb_partNumPerRef.Items.Add(56);
                this.cb_partNumPerRef.Items.Add(64);
                this.cb_partNumPerRef.Items.Add(80);
                this.cb_partNumPerRef.Items.Add(128);
                this.cb_partNumPerRef.Items.Add(160);
            }
        }

        /// <summary>
        /// 初始化灰度模式控件
        /// </summary>
        private void InitGrayRealizeType()
        {
            // Adds the three modes in the order refresh-first, gray-first, brightness-first.
            // UpdateGrayRealizeType uses index 0 as its default before matching the stored mode.
            this.comboBox_grayRealType.Items.Clear();
            // The combo shows each item's DisplayName property.
            comboBox_grayRealType.DisplayMember = "DisplayName";
            string displayName = "";
            if (!CustomTransform.GetLanguageString("GrayRealizeHGHR", _hsTable, out displayName))
                displayName = "刷新率优先";
            this.comboBox_grayRealType.Items.Add(new GrayRealizeDisplay(GrayRealizeType.GRAYREALIZE_HGHRF, displayName));
            if (!CustomTransform.GetLanguageString("GrayRealizeGrayFirst", _hsTable, out displayName))
                displayName = "灰度优先";
            this.comboBox_grayRealType.Items.Add(new GrayRealizeDisplay(GrayRealizeType.GRAYREALIZE_GRAYF, displayName));
            if (!CustomTransform.GetLanguageString("BrightEfficiency", _hsTable, out displayName))
                displayName = "亮度有效率优先";
            this.comboBox_grayRealType.Items.Add(new GrayRealizeDisplay(GrayRealizeType.GRAYREALIZE_BRIGHT, displayName));
        }

        /// <summary>
        /// 初始化灰度等级
        /// </summary>
        private void InitGrayControl(GrayRealizeType grayRealize, bool selectedLast)
        {
            // Rebuilds the gray levels as 2^12 through 2^16 (through 2^15 in BRIGHT mode), all in
            // the HG gray mode. Example: bit 12 is listed as the HG name followed by "4096". The
            // flag keeps the binding from saving, but it is cleared before any reselection, so a
            // restored or fallback selection is handled by cb_GrayScale_SelectedIndexChanged like
            // a user choice.
            _bInitControl = true; // 初始化控件时不改写字段
            // Remembered before the list is cleared, so it can be restored when selectedLast is
            // true.
            object SelectedValue = cb_GrayScale.SelectedValue;
            _grayScaleDs.Clear();
            cb_GrayScale.DisplayMember = "Name";
            cb_GrayScale.ValueMember = "Data";
            int _GrayBit = 12;
            int _endFactor = 16;
            if (grayRealize == GrayRealizeType.GRAYREALIZE_BRIGHT)
            {
                _endFactor = 15;
            }
            for (int i = _GrayBit; i <= _endFactor; i++)
            {
                GrayLightScale grayScale = null;
                ComboBoxDataSet comboBoxDataSet = null;

                grayScale = new GrayLightScale(GrayModeType.GRAYMODE_HG, (byte)i);
                comboBoxDataSet = new ComboBoxDataSet(GrayModeName[(int)GrayModeType.GRAYMODE_HG] + " " + Math.Pow(2, (byte)i).ToString(), grayScale);
                _grayScaleDs.Add(comboBoxDataSet);
            }
            cb_GrayScale.DataSource = _grayScaleDs;
            _bInitControl = false;
            // When the old level is gone, the second-to-last entry is chosen. Example: the four
            // BRIGHT levels put index 2, 2^14 = 16384, in place. With fewer than two entries the
            // selection is left as binding set it.
            if (SelectedValue != null && selectedLast)
            {
                int findResult = -1;
                for (int i = 0; i < _grayScaleDs.Count; i++)
                {
                    ComboBoxDataSet comBoxDs = (ComboBoxDataSet)_grayScaleDs[i];
                    GrayLightScale grayLightScale = (GrayLightScale)comBoxDs.Data;
                    if (grayLightScale.Equals(SelectedValue))
                    {
                        findResult = i;
                        break;
                    }
                }
                if (findResult != -1)
                    cb_GrayScale.SelectedValue = SelectedValue;
                else
                {
                    int count = cb_GrayScale.Items.Count;
                    if (count >= 2)
                        cb_GrayScale.SelectedIndex = count - 2;
                }
            }
            // GrayScaleEvent is raised at the end of every rebuild, whether or not the selection
            // changed.
            OnGrayScaleEvent();
        }
        #endregion

        #region######################### 界面刷新 ###############################
        /// <summary>
        /// Selects the stored unit cycle in the shift-clock combo by its text. When the cycle is
        /// not in the table, the text comes from _clkAndPhase.Clock / DclkUnitCycle instead and the
        /// combo is flagged invalid. Example: Clock 125 and cycle 3 give "41.67".
        /// </summary>
        private void UpdateDClock()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                bool isFound = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f2");
                        isFound = true;
                        break;
                    }
                }
                if (!isFound)
                {
                    float clkValue = _clkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    this.comboBox_ShiftClock.Text = clkValue.ToString("f2");
                    SetParametesValid(SBCapNameType.ShiftUnitNum, comboBox_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftUnitNum, comboBox_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Flags the phase invalid when it is not below DclkUnitCycle. Example: phase 4 with a unit
        /// cycle of 4 has no entry in the 0 to 3 list.
        /// </summary>
        private void UpdatePhase()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
                {
                    SetParametesValid(SBCapNameType.Parity, comboBox_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.Parity, comboBox_Phase, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Duty ratios from 25 to 75 inclusive are valid, the same limits that SaveOccupy and
        /// cb_Occupy_Validating use.
        /// </summary>
        private void UpdateOccupy()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                int occupy = _scanBdProperty.DclkHighRatio;
                this.comboBox_Occupy.Text = occupy.ToString();
                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.OccupyPercent, comboBox_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.OccupyPercent, comboBox_Occupy, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// Selects the stored SubFields in the subfield combo. A value above the last (largest)
        /// entry picks the last one, and a value not in the list picks the first. Example: 64 in
        /// BRIGHT mode selects 56. The flag is not raised here, so a changed selection runs
        /// cb_partNumPerRef_SelectedIndexChanged, which saves the chosen count unless _isSetNewItem
        /// is set.
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (_scanBdProperty == null)
                return;
            if (cb_partNumPerRef.Items.Count == 0)
                return;
            int max = (int)cb_partNumPerRef.Items[cb_partNumPerRef.Items.Count - 1];
            if (_scanBdProperty.SubFields > max)
                cb_partNumPerRef.SelectedIndex = cb_partNumPerRef.Items.Count - 1;
            else
            {
                int result = cb_partNumPerRef.Items.IndexOf(_scanBdProperty.SubFields);
                if (result == -1)
                    cb_partNumPerRef.SelectedIndex = 0;
                else
                    cb_partNumPerRef.SelectedIndex = result;
            }
        }

        /// <summary>
        /// 更新灰度模式
        /// </summary>
        private void UpdateGrayRealizeType()
        {
            // Index 0 is selected first, so a stored mode with no matching item falls back to
            // refresh-first. Then the item whose mode equals the stored one is selected, and the
            // subfield combo is reselected for it.
            if (_scanBdProperty == null)
                return;
            _bInitControl = true;
            comboBox_grayRealType.SelectedIndex = 0;
            foreach (GrayRealizeDisplay realizeDisplay in comboBox_grayRealType.Items)
            {
                if (realizeDisplay.GrayRealizeType == _scanBdProperty.GrayRealize)
                {
                    comboBox_grayRealType.SelectedItem = realizeDisplay;
                }
            }
            UpdatePatrNumPerRef();
            _bInitControl = false;
        }

        /// <summary>
        /// Widens the 0 to 32 range to include an out-of-range stored value and flags it, rather
        /// than clamping it.
        /// </summary>
        private void UpdateLowGrayCompensation()
        {
            _bInitControl = true;
            if (_scanBdProperty != null)
            {
                Byte lowGrayCompensation = _scanBdProperty.LowGrayCompensation;
                bool isValidate = true;
                SetValidateControl(numericUpDown_lowGrayCompensation, 0, 32, _scanBdProperty.LowGrayCompensation, out isValidate);
                SetParametesValid(SBCapNameType.LowGrayCompensation, numericUpDown_lowGrayCompensation, isValidate);
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 初始化刷新频率控制控件
        /// </summary>
        /// <param name="partNum">整屏刷新时当前能力下扫描板视频源数据的刷新频率</param>
        private void InitRefreshRateControl(int partNum)
        {
            // Lists 200 refresh rates, i × FieldRate × partNum for i from 1 to 200. Example:
            // FieldRate 60 and partNum 16 give 960, 1920 … 192000. Without both properties the
            // list stays empty, and RefreshRateEvent is raised either way.
            comboBox_RefreshRate.Items.Clear();
            if (_scanBdProperty != null && _senderProperty != null)
            {
                _bRefreshMultiply = true; //目前只有屏的刷新率是作为基数的，暂时取消倍数关系
                for (int i = 1; i <= 200; ++i)
                {
                    if (_bRefreshMultiply)
                        comboBox_RefreshRate.Items.Add(i * _senderProperty.FieldRate * partNum);
                    else
                        comboBox_RefreshRate.Items.Add(i * _senderProperty.FieldRate);
                }
            }
            OmRefreshRateEvent();
        }

        private void UpdateRefreshRate()
        {
            // Shows RefNumPerVs × REFRESH_MULTIPLY × FieldRate as the combo text. Example: 2 × 16
            // × 60 shows 1920, the second list entry; the flag keeps SaveRefreshRate from writing
            // it back.
            _bInitControl = true;
            if (_scanBdProperty != null && _senderProperty != null)
            {
                bool isSp4245 = true; //目前暂时取消"双边沿模式"；在启用时将否决此项,，今后其值将比较ScanType
                if (isSp4245)
                {
                    isSp4245 = _scanBdProperty.StandardLedModuleProp.ScanType != ScanType.ST_16_SCAN ?
                        true : false;
                }
                if (isSp4245)
                    comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
                else
                    comboBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
            }
            OmRefreshRateEvent();
            _bInitControl = false;
        }

        /// <summary>
        /// 更新灰度级
        /// </summary>
        private void UpdateGrayConrol()
        {
            // The selection is made by value, using a new GrayLightScale of the stored mode and
            // depth. It therefore depends on GrayLightScale equality matching an item's Data.
            if (_scanBdProperty == null)
                return;
            _bInitControl = true;
            cb_GrayScale.SelectedValue = new GrayLightScale(_scanBdProperty.GrayMode, _scanBdProperty.GrayDepth);
            OnGrayScaleEvent();
            _bInitControl = false;
        }

        private void UpdateClkDataTransMode()
        {
            if (_scanBdProperty == null)
                return;
            _bInitControl = true;

            // Checked is set only when ChipPropey is the extended property type; any non-zero
            // ClkDataTransMode shows as checked.
            ChipDP3246CommonRGBVExtendProperty chipProperty = _scanBdProperty.ChipPropey as ChipDP3246CommonRGBVExtendProperty;
            if (chipProperty != null)
            {
                this.checkBox_DoubleEdgeMode.Checked = (chipProperty.ClkDataTransMode != 0);
            }

            _bInitControl = false;
        }

        /// <summary>
        /// For 16-scan modules the row-decoding values are forced to blank 5, control end 4 and row
        /// change 3, and the three boxes are disabled. For other scan types the boxes are enabled,
        /// the stored blank time is validated and the range hints are set. DECODE_5266_16S then
        /// replaces those ranges with ones computed from LineScanTime.
        /// </summary>
        private void InitLinkBlankControl()
        {
            if (_scanBdProperty == null)
                return;
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_16_SCAN)
            {
                bool isValid = true;
                // The fixed values are written into the property, not only shown in the boxes.
                _scanBdProperty.BlankUnitNumPerScan = Convert.ToByte(5);
                _scanBdProperty.CtrlEndPoint = 4;
                _scanBdProperty.RowChangePoint = 3;
                SetValidateBlinkTime(_scanBdProperty, 5, out isValid);
                SetValidateControl(numUD_ctrlEndPoint, 1, 4, 4, out isValid);
                SetValidateControl(numUD_lineOccation, 0, 3, 3, out isValid);

                _scanBdProperty.BlankUnitNumPerScan = Convert.ToByte(5);
                numUD_lineBlank.Enabled = false;
                numUD_ctrlEndPoint.Enabled = false;
                numUD_lineOccation.Enabled = false;
            }
            else
            {
                numUD_lineBlank.Enabled = true;
                numUD_lineOccation.Enabled = true;
                numUD_ctrlEndPoint.Enabled = true;
                if (_scanBdProperty != null)
                {
                    bool isValid1 = false;
                    SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, out isValid1);
                    SetParametesValid(SBCapNameType.BlankTimeUnit, numUD_lineBlank, isValid1);
                    // Example: BlankUnitNumPerScan 10 shows "(1~9)". CtrlEndPoint 7 shows "(0~6)",
                    // or "(0~5)" for DECODE_5958 and DECODE_5958_A, whose row change limit is two
                    // below the control end.
                    lb_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
                    if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958_A)
                    {
                        lb_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 2).ToString() + ")";
                    }
                    else
                    {
                        lb_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
                    }
                    // Applied through the clamping property, so a stored control end outside the
                    // box's current range shows as the nearest bound.
                    NumericUpDown_ctrlEndPointValue = _scanBdProperty.CtrlEndPoint;
                }
            }

            // This branch also runs for 16-scan modules, after the fixed values above.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5266_16S)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                InitialLineMomentRange();
            }
        }

        /// <summary>
        /// 初始化换行时刻
        /// </summary>
        private void InitialLineMomentRange()
        {
            // Uses the same range rule as SetLineMomentRange but does not write RowChangePoint
            // back: the maximum is CtrlEndPoint minus a control-data count. Example: DclkUnitCycle
            // 4 and LineScanTime 10 give (1024 + (8 + 10 + 2) × 8) / 8 / 4 = 37 with integer
            // division, so CtrlEndPoint 45 allows 0 to 8.
            int minLineMoment = 0;

            int others = ((1024 + (2 * (_scanBdProperty.DclkUnitCycle) + _scanBdProperty.LineScanTime + 2) * 8) / 8) / (_scanBdProperty.DclkUnitCycle);
            int ctlDataNum = others;
            int maxLineMoment = _scanBdProperty.CtrlEndPoint - ctlDataNum;

            bool isValidate = false;
            SetControlValueRange(numUD_lineOccation, minLineMoment, maxLineMoment, _scanBdProperty.RowChangePoint, out isValidate);
            lb_lineCPCount.Text = "(" + numUD_lineOccation.Minimum.ToString() + "~" + numUD_lineOccation.Maximum.ToString().ToString() + ")";
            NumericUpDown_lineOccationValue = _scanBdProperty.RowChangePoint;
        }

        /// <summary>
        /// 16-scan modules get a blank time of 5 written into the property before it is validated
        /// against the box's range.
        /// </summary>
        private void UpdateLineBlank()
        {
            if (_scanBdProperty == null)
                return;
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_16_SCAN)
            {
                _scanBdProperty.BlankUnitNumPerScan = 5;
            }
            bool isValid = true;
            SetValidateBlinkTime(_scanBdProperty, _scanBdProperty.BlankUnitNumPerScan, out isValid);
            SetParametesValid(SBCapNameType.BlankTimeUnit, numUD_lineBlank, isValid);
        }

        /// <summary>
        /// 16-scan modules keep the fixed values from InitLinkBlankControl and are not revalidated
        /// here. For other scan types the row change point must lie from 0 to CtrlEndPoint − 1, or
        /// to CtrlEndPoint − 2 for the 5958 decode types.
        /// </summary>
        private void UpdateRowChangePoint()
        {
            if (_scanBdProperty == null)
                return;
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_16_SCAN)
            {
                return;
            }
            bool isValid = true;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958_A)
            {
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 2, _scanBdProperty.RowChangePoint, out isValid);
            }
            else
            {
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, out isValid);
            }
            // Shown on numUD_lineOccation, as SaveRowChangePoint does for the same check.
            SetParametesValid(SBCapNameType.StartOpenPoint, numUD_lineOccation, isValid);
        }

        /// <summary>
        /// The control end point must lie from 1 to BlankUnitNumPerScan − 1; example: blank 10
        /// allows 1 to 9.
        /// </summary>
        private void UpdateCtrlEndPoint()
        {
            if (_scanBdProperty == null)
                return;
            if (_scanBdProperty.StandardLedModuleProp.ScanType == ScanType.ST_16_SCAN)
            {
                return;
            }
            bool isValid = true;
            SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out isValid);
            SetParametesValid(SBCapNameType.LineChangePoint, numUD_ctrlEndPoint, isValid);
        }

        #endregion

        #region######################### 保存控件中的参数 #########################
        /// <summary>
        /// Derives RefNumPerVs as displayed rate / FieldRate / REFRESH_MULTIPLY with integer
        /// division, and keeps it at least 1. Example: "1920" / 60 / 16 = 2. A parse failure, a
        /// zero FieldRate or a quotient above 255 (192000 / 60 / 4 = 800) throws; the message is
        /// shown and RefNumPerVs is left unchanged.
        /// </summary>
        private void SaveRefreshRate()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (_senderProperty != null && _scanBdProperty != null)
                    {
                        _scanBdProperty.RefNumPerVs = Convert.ToByte(int.Parse(comboBox_RefreshRate.Text) / _senderProperty.FieldRate / REFRESH_MULTIPLY);
                        _scanBdProperty.RefNumPerVs = Math.Max(1, _scanBdProperty.RefNumPerVs);
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存灰度级
        /// </summary>
        private void SaveGrayScale()
        {
            // Copies the selected GrayLightScale's mode and bit depth into the property. Any
            // exception from the cast or the assignment is shown in a message box.
            if (!_bInitControl)
            {
                try
                {
                    GrayLightScale grayLightScale = (GrayLightScale)cb_GrayScale.SelectedValue;
                    this._scanBdProperty.GrayMode = grayLightScale.GrayMode;
                    this._scanBdProperty.GrayDepth = grayLightScale.GrayBit;
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Maps the shown clock text back to a unit cycle through the static table, then rebuilds
        /// the phase list for the new cycle. The old phase is kept when it still fits and otherwise
        /// the last phase is taken. Example: phase 6 with a new cycle of 4 becomes phase 3. Text
        /// that matches no entry leaves DclkUnitCycle unchanged.
        /// </summary>
        private void SaveShiftClock()
        {
            if (!_bInitControl)
            {
                try
                {
                    if (comboBox_ShiftClock.SelectedIndex == -1)
                        return;

                    if (_scanBdProperty != null)
                    {
                        float clockValue = float.Parse(this.comboBox_ShiftClock.Text);
                        for (int i = 0; i < stc_ShiftClockUnitCycle.Count; ++i)
                        {
                            if (stc_ShiftClockUnitCycle[i].UIValue == clockValue)
                            {
                                _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                                break;
                            }
                        }
                        // Setting SelectedIndex below raises cb_Phase_SelectedIndexChanged, which
                        // saves the phase and recomputes the capability before this method stores
                        // DclkPhase itself.
                        int oldSelect = comboBox_Phase.SelectedIndex;
                        InitPhaseControl();
                        if (oldSelect >= _scanBdProperty.DclkUnitCycle)
                        {
                            comboBox_Phase.SelectedIndex = comboBox_Phase.Items.Count - 1;
                        }
                        else
                        {
                            comboBox_Phase.SelectedIndex = oldSelect;
                        }
                        _scanBdProperty.DclkPhase = (Byte)comboBox_Phase.SelectedIndex;
                        SetParametesValid(SBCapNameType.ShiftUnitNum, comboBox_ShiftClock, true);
                    }
                }
                catch (Exception ex)
                {
                    // Any parse or lookup failure flags the shift-clock combo invalid before the
                    // message is shown.
                    SetParametesValid(SBCapNameType.ShiftUnitNum, comboBox_ShiftClock, false);
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// DclkPhase is taken from the selected index, which equals the phase because the list
        /// holds 0 to DclkUnitCycle − 1 in order.
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl)
            {
                if (_scanBdProperty != null)
                {
                    _scanBdProperty.DclkPhase = (Byte)comboBox_Phase.SelectedIndex;
                }
            }
        }

        /// <summary>
        /// Parses the duty text as a float and clamps it to 25–75, flagging the box when clamped;
        /// unparsable text only flags the box. The integer part is stored as DclkHighRatio.
        /// DclkHigh is occupy × DclkUnitCycle / 100, rounded to the nearest count and capped at
        /// DclkUnitCycle − 1. Example: 50 with a cycle of 6 gives 3; 75 with a cycle of 1 rounds
        /// 0.75 to 1 and is capped to 0.
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    float occupy;
                    if (float.TryParse(this.comboBox_Occupy.Text, out occupy))
                    {
                        // A value outside 25 to 75 is stored as the nearest bound and marked invalid.
                        if (occupy > 75 || occupy < 25)
                        {
                            occupy = occupy > 75 ? 75f : 25f;
                            SetParametesValid(SBCapNameType.OccupyPercent, comboBox_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.OccupyPercent, comboBox_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.OccupyPercent, comboBox_Occupy, false);
                        return;
                    }
                    if (_scanBdProperty != null)
                    {
                        _scanBdProperty.DclkHighRatio = (Byte)occupy;
                        Byte occupyCount = Convert.ToByte(occupy * _scanBdProperty.DclkUnitCycle / 100.0f);
                        occupyCount = (Byte)Math.Min(occupyCount, _scanBdProperty.DclkUnitCycle - 1);
                        _scanBdProperty.DclkHigh = occupyCount;
                    }

                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// Not gated by _bInitControl. It stores the box value and revalidates it against 0 to 32.
        /// </summary>
        private void SaveLowGrayCompensation()
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.LowGrayCompensation = (byte)numericUpDown_lowGrayCompensation.Value;

            bool isValidate = false;
            SetValidateControl(numericUpDown_lowGrayCompensation, 0, 32, _scanBdProperty.LowGrayCompensation, out isValidate);
            SetParametesValid(SBCapNameType.LowGrayCompensation, numericUpDown_lowGrayCompensation, isValidate);
        }

        /// <summary>
        /// Stores the chosen subfield count (16 when nothing is selected), makes it the new
        /// REFRESH_MULTIPLY and rebuilds the refresh list at the old index. Keeping the index keeps
        /// RefNumPerVs. Example: index 1 shows 2 × 60 × 16 = 1920 before and 2 × 60 × 20 = 2400
        /// after a switch to 20, and SaveRefreshRate derives 2 from either.
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (_scanBdProperty == null)
                return;
            int num = 16;
            if (cb_partNumPerRef.SelectedItem != null)
                num = (int)cb_partNumPerRef.SelectedItem;
            _scanBdProperty.SubFields = (Byte)num;
            int select = comboBox_RefreshRate.SelectedIndex;
            REFRESH_MULTIPLY = num;

            InitRefreshRateControl(num);
            comboBox_RefreshRate.SelectedIndex = select;

            // The subfield parts are recomputed from gray depth, gray mode, realize mode and
            // LowGrayQuery, then split across num parts. The array is zeroed first and at most
            // MAX_SUBFIELDPART_COUNT parts are copied, so unused slots stay 0.
            int subFieldNumPerRef = OEFileCreator.GetSubFieldNumPerRef(_scanBdProperty.GrayDepth,
               _scanBdProperty.GrayMode, _scanBdProperty.GrayRealize, _scanBdProperty.LowGrayQuery);
            List<byte> subfieldPart;
            OEFileCreator.DivideSubFieldNumPerRef(subFieldNumPerRef, num, out subfieldPart);
            Array.Clear(_scanBdProperty.SubFieldPart, 0, _scanBdProperty.SubFieldPart.Length);
            int count = subfieldPart.Count;
            count = Math.Min(count, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < count; i++)
            {
                _scanBdProperty.SubFieldPart[i] = subfieldPart[i];
            }
        }

        /// <summary>
        /// Copies the chosen gray realize mode into the cache and the property, then rebuilds
        /// cb_partNumPerRef. BRIGHT uses its fixed eight counts; other modes use CheckDataIsOk's
        /// filtered list when it is non-empty and the full list otherwise. The old index is kept,
        /// so the count can change: index 4 is 32 in the full list but 40 in the BRIGHT list. In
        /// gray-first mode an unsupported level triggers a warning, which can repeat on each
        /// capability recompute because CheckDataIsOk calls this method.
        /// </summary>
        private void SaveGrayRealizeType()
        {
            if (!_bInitControl)
            {
                if (comboBox_grayRealType.SelectedItem != null && !_isSetNewItem)
                {
                    _grayRealizeType = ((GrayRealizeDisplay)comboBox_grayRealType.SelectedItem).GrayRealizeType;
                }
                if (_scanBdProperty == null)
                    return;
                if (_scanBdProperty.GrayRealize != _grayRealizeType)
                {
                    _scanBdProperty.GrayRealize = _grayRealizeType;
                }
                int select = this.cb_partNumPerRef.SelectedIndex;
                cb_partNumPerRef.Items.Clear();
                if (_grayRealizeType == GrayRealizeType.GRAYREALIZE_BRIGHT)
                {
                    this.cb_partNumPerRef.Items.Add(20);
                    this.cb_partNumPerRef.Items.Add(24);
                    this.cb_partNumPerRef.Items.Add(28);
                    this.cb_partNumPerRef.Items.Add(36);
                    this.cb_partNumPerRef.Items.Add(40);
                    this.cb_partNumPerRef.Items.Add(48);
                    this.cb_partNumPerRef.Items.Add(52);
                    this.cb_partNumPerRef.Items.Add(56);
                }
                else if (_newPatrNumPerRefList.Count > 0)
                {
                    for (int i = 0; i < _newPatrNumPerRefList.Count; i++)
                    {
                        this.cb_partNumPerRef.Items.Add(_newPatrNumPerRefList[i]);
                    }
                }
                else
                {
                    for (int i = 0; i < _origialPatrNumPerRefList.Count; i++)
                    {
                        this.cb_partNumPerRef.Items.Add(_origialPatrNumPerRefList[i]);
                    }
                }
                // An index past the end moves to the last entry. Example: index 12 (64) in a
                // rebuilt nine-entry list becomes index 8 (48). Setting the index raises
                // cb_partNumPerRef_SelectedIndexChanged, which saves it unless _isSetNewItem is
                // set.
                if (select > cb_partNumPerRef.Items.Count - 1)
                    cb_partNumPerRef.SelectedIndex = cb_partNumPerRef.Items.Count - 1;
                else
                    cb_partNumPerRef.SelectedIndex = select;

                if (_scanBdProperty.GrayRealize == GrayRealizeType.GRAYREALIZE_GRAYF)
                {
                    bool isSupportHRHG = this.IsSupportHRHG();
                    if (!isSupportHRHG)
                    {
                        SetParametesValid(SBCapNameType.HgHrMode, comboBox_grayRealType, false);
                        string inform = "";
                        if (!CustomTransform.GetLanguageString("GrayScaleUncofortable", _hsTable, out inform))
                            inform = "所选的灰度级数不支持当前选择的灰度模式！";
                        CustomMessageBox.ShowCustomMessageBox(this.ParentForm, inform, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
                    }
                }
            }
        }

        /// <summary>
        /// Passes the selected level's bit depth and gray mode to CustomTransform.IsSupportHGHRMode
        /// and returns its answer. The cast expects cb_GrayScale to have a selection.
        /// </summary>
        private bool IsSupportHRHG()
        {
            GrayLightScale grayLightScale = (GrayLightScale)cb_GrayScale.SelectedValue;
            Byte grayBit = grayLightScale.GrayBit;
            GrayModeType grayMode = grayLightScale.GrayMode;
            return CustomTransform.IsSupportHGHRMode(grayBit, grayMode);
        }

        /// <summary>
        /// Stores 1 for a checked double-edge box and 0 otherwise. ChipPropey must be the extended
        /// property type for the cast to yield an object.
        /// </summary>
        private void SaveClkDataTransMode()
        {
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                (_scanBdProperty.ChipPropey as ChipDP3246CommonRGBVExtendProperty).ClkDataTransMode = (byte)(this.checkBox_DoubleEdgeMode.Checked ? 1 : 0);
            }
        }

        /// <summary>
        /// Stores the blank time from the box, then refreshes the ranges that depend on it.
        /// DECODE_5266_16S recomputes the blank, control-end and line-moment ranges in that order,
        /// and DECODE_9739 stops at once. The other types revalidate the control end against 1 to
        /// BlankUnitNumPerScan − 1, and the 5958 types also revalidate the two fine-tune boxes.
        /// </summary>
        private void SaveLineBlank()
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.BlankUnitNumPerScan = this.NumericUpDown_lineBlankValue;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5266_16S)
            {
                SetLineBlankValueRange();
                SetCtrEndPointRange();
                SetLineMomentRange();
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_9739)
            {
                return;
            }
            bool isValid = false;
            lb_ctrlEndPointMax.Text = "(1~" + (_scanBdProperty.BlankUnitNumPerScan - 1).ToString() + ")";
            SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out isValid);
            SetParametesValid(SBCapNameType.LineChangePoint, numUD_ctrlEndPoint, isValid);

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958_A)
            {
                // The afterglow fine-tune runs from 0 to (BlankUnitNumPerScan − CtrlEndPoint) ×
                // DclkUnitCycle. The line-feed fine-tune runs to CtrlEndPoint × DclkUnitCycle +
                // TinyAfterglowMoment − RowChangePoint × DclkUnitCycle. Example: blank 10, control
                // end 7, row change 3, cycle 4 and afterglow 2 give "(0~12)" and "(0~18)".
                label_ctrlEndPointMax1.Text = "(0~" + ((_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle) - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                label_lineCPCount501.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle) + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";

                bool isValid1 = false;
                SetValidateControl(numUD_ctrlEndPoint1, 0, (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle) - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, out isValid1);
                SetParametesValid(SBCapNameType.LineChangePoint, numUD_ctrlEndPoint1, isValid1);

                SetValidateControl(numUD_lineOccation1, 0, (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle), _scanBdProperty.TinyLineFeedMoment, out isValid1);
                SetParametesValid(SBCapNameType.StartOpenPoint, numUD_lineOccation1, isValid1);
            }
            else
            {
                SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out isValid);
                SetParametesValid(SBCapNameType.LineChangePoint, numUD_ctrlEndPoint, isValid);
            }
        }

        /// <summary>
        /// Stores the row change point. A negative value is reset to 0; this can occur because
        /// SetValidateControl lowers the box's Minimum to a negative stored value. For
        /// DECODE_5266_16S only the control-end range is refreshed, since its minimum adds
        /// RowChangePoint.
        /// </summary>
        private void SaveRowChangePoint()
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.RowChangePoint = (int)numUD_lineOccation.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numUD_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5266_16S)
            {
                SetCtrEndPointRange();
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_9739)
            {
                return;
            }
            // The row change point is validated against 0 to CtrlEndPoint − 1 first. The 5958
            // types then validate it again against CtrlEndPoint − 2 and refresh the line-feed
            // fine-tune range.
            bool isValid = false;
            SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, out isValid);
            SetParametesValid(SBCapNameType.StartOpenPoint, numUD_lineOccation, isValid); // 换行时刻
            bool isValid1 = false;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958_A)
            {
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 2, _scanBdProperty.RowChangePoint, out isValid);
                label_lineCPCount501.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle) + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                SetValidateControl(numUD_lineOccation1, 0, (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle), _scanBdProperty.TinyLineFeedMoment, out isValid1);
                SetParametesValid(SBCapNameType.StartOpenPoint, numUD_lineOccation1, isValid1);
            }
        }

        /// <summary>
        /// Stores the control end point; MY9348 driver chips and DECODE_9739 stop right there.
        /// DECODE_5266_16S refreshes the control-end and line-moment ranges. The other types
        /// revalidate control end and row change point; the 5958 types also tighten the row change
        /// limit to CtrlEndPoint − 2 and refresh both fine-tune ranges. Example: control end 7
        /// gives "(0~6)", or "(0~5)" for 5958.
        /// </summary>
        private void SaveCtrlEndPoint()
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.CtrlEndPoint = (int)numUD_ctrlEndPoint.Value;
            if (_scanBdProperty.StandardLedModuleProp.DriverChipType == Common.ChipType.Chip_MY9348)
                return;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_9739)
            {
                return;
            }
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5266_16S)
            {
                SetCtrEndPointRange();
                SetLineMomentRange();
                return;
            }
            lb_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 1).ToString() + ")";
            bool isValid = false;
            SetValidateControl(numUD_ctrlEndPoint, 1, _scanBdProperty.BlankUnitNumPerScan - 1, _scanBdProperty.CtrlEndPoint, out isValid);
            SetParametesValid(SBCapNameType.LineChangePoint, numUD_ctrlEndPoint, isValid);
            SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 1, _scanBdProperty.RowChangePoint, out isValid);
            SetParametesValid(SBCapNameType.StartOpenPoint, numUD_lineOccation, isValid);

            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958_A)
            {
                lb_lineCPCount.Text = "(0~" + (_scanBdProperty.CtrlEndPoint - 2).ToString() + ")";
                SetValidateControl(numUD_lineOccation, 0, _scanBdProperty.CtrlEndPoint - 2, _scanBdProperty.RowChangePoint, out isValid);
                SetParametesValid(SBCapNameType.StartOpenPoint, numUD_lineOccation, isValid);
                label_ctrlEndPointMax1.Text = "(0~" + ((_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle) - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";
                label_lineCPCount501.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle) + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";

                bool isValid1 = false;
                SetValidateControl(numUD_ctrlEndPoint1, 0, (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle) - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, out isValid1);
                SetParametesValid(SBCapNameType.LineChangePoint, numUD_ctrlEndPoint1, isValid1);

                SetValidateControl(numUD_lineOccation1, 0, (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle), _scanBdProperty.TinyLineFeedMoment, out isValid1);
                SetParametesValid(SBCapNameType.StartOpenPoint, numUD_lineOccation1, isValid1);
            }
        }

        /// <summary>
        /// 初始化行消隐的值域和正常值
        /// </summary>
        /// <param name="scanBdProp">当前扫描板参数</param>
        /// <param name="blankTime">行消隐时间</param>
        /// <param name="isValid">保存有效性</param>
        private void SetValidateBlinkTime(ScanBoardProperty scanBdProp, int blankTime, out bool isValid)
        {
            // The minimum blank time is 5. Serial decode types other than the two 5958 types
            // instead take their default from the scan type and SerialDecodeRepeatTimes. The
            // maximum is 300. The result goes through SetValidateControl on numUD_lineBlank, so an
            // out-of-range stored value widens the range and is flagged.
            int minBlankTime = 5;
            if (CustomTransform.IsSerialDecode(scanBdProp.StandardLedModuleProp.DecType) &&
                scanBdProp.StandardLedModuleProp.DecType != DecodeType.DECODE_5958 && scanBdProp.StandardLedModuleProp.DecType != DecodeType.DECODE_5958_A)
            {
                minBlankTime = CustomTransform.GetSerialDecodeDefalutBlankTime(scanBdProp.StandardLedModuleProp.ScanType, scanBdProp.SerialDecodeRepeatTimes);
            }
            SetValidateControl(numUD_lineBlank, minBlankTime, 300, blankTime, out isValid);
        }

        /// <summary>
        /// 初始化控件的值域范围
        /// </summary>
        /// <param name="ctrl">需初始化的控件</param>
        /// <param name="minValue">控件的最小值</param>
        /// <param name="maxValue">控件的最大值</param>
        /// <param name="realValue">控件的实际值</param>
        /// <param name="isValidate">输出控件值是否有效</param>
        private void SetControlValueRange(Control ctrl, int minValue, int maxValue, int realValue, out bool isValidate)
        {
            // Sets the bounds only; NumericUpDown itself moves its Value inside them when it falls
            // outside. A reversed pair collapses onto one value. Example: 40 to 30 becomes 30 to
            // 30, and 37 to −5 becomes 37 to 37.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                NumericUpDown control = (NumericUpDown)ctrl;
                if (minValue > maxValue)
                {
                    if (maxValue >= 0)
                    {
                        minValue = maxValue;
                    }
                    else
                    {
                        maxValue = minValue;
                    }
                }

                control.Maximum = maxValue;
                control.Minimum = minValue;

                control.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 参数控件初始化
        /// </summary>
        /// <param name="ctrl">初始化控件</param>
        /// <param name="minValue">控件的最小值</param>
        /// <param name="maxValue">控件的最大值</param>
        /// <param name="realValue">ctrl当前界面参数</param>
        /// <param name="isValidate">初始化是否成功</param>
        private void SetValidateControl(Control ctrl, int minValue, int maxValue, int realValue, out bool isValidate)
        {
            // Applies a range to a numeric box but never clamps the stored value. A value above
            // maxValue becomes the new Maximum and one below minValue the new Minimum, with the
            // other bound left as it was. The box is then colored red and reported invalid unless
            // the driver chip is MY9348. Example: range 1 to 9 with value 12 sets Maximum 12 and
            // shows 12 in red. Assigning Value raises the box's ValueChanged handler.
            isValidate = true;
            if (ctrl is NumericUpDown)
            {
                NumericUpDown control = (NumericUpDown)ctrl;

                bool isRed = false;
                if (realValue > maxValue)
                {
                    control.Maximum = realValue;
                    // 模块复位后，扫描板能力集配置界面控件范围改变，需要再次初始化该控件，超出范围时以实际值作为边界。
                    if (this._scanBdProperty.StandardLedModuleProp.DriverChipType != Common.ChipType.Chip_MY9348)
                    {
                        isRed = true;
                    }
                }
                else if (realValue < minValue)
                {
                    control.Minimum = realValue;
                    // 模块复位后，扫描板能力集配置界面控件范围改变，需要再次初始化该控件，超出范围时以实际值作为边界。
                    if (this._scanBdProperty.StandardLedModuleProp.DriverChipType != Common.ChipType.Chip_MY9348)
                    {
                        isRed = true;
                    }
                }
                else
                {
                    control.Maximum = maxValue;
                    control.Minimum = minValue;
                }
                if (isRed)
                {
                    control.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    control.ForeColor = Color.Black;
                }

                control.Value = realValue;
                control.Text = control.Value.ToString();
            }
        }
        #endregion

        #region####### 控件的value属性值
        /// <summary>
        /// These wrappers clamp a value into the box's current range. They skip the assignment when
        /// the value already matches, so no ValueChanged is raised for an unchanged value. Example:
        /// 12 into a 0 to 9 box sets 9.
        /// </summary>
        public int NumericUpDown_lineOccationValue
        {
            get { return (int)this.numUD_lineOccation.Value; }
            set
            {
                if (value == numUD_lineOccation.Value)
                    return;
                if (value > numUD_lineOccation.Maximum)
                    numUD_lineOccation.Value = numUD_lineOccation.Maximum;
                else if (value < numUD_lineOccation.Minimum)
                    numUD_lineOccation.Value = numUD_lineOccation.Minimum;
                else
                    numUD_lineOccation.Value = value;
                numUD_lineOccation.Text = numUD_lineOccation.Value.ToString();
            }
        }

        /// <summary>
        /// Read by SaveLineBlank as the new blank time. Its setter clamps but does not rewrite
        /// Text.
        /// </summary>
        public int NumericUpDown_lineBlankValue
        {
            get { return (int)this.numUD_lineBlank.Value; }
            set
            {
                if (value == numUD_lineBlank.Value)
                    return;
                if (value > this.numUD_lineBlank.Maximum)
                    this.numUD_lineBlank.Value = this.numUD_lineBlank.Maximum;
                else if (value < this.numUD_lineBlank.Minimum)
                    this.numUD_lineBlank.Value = this.numUD_lineBlank.Minimum;
                else
                    this.numUD_lineBlank.Value = value;
            }
        }

        public int NumericUpDown_ctrlEndPointValue
        {
            get { return (int)this.numUD_ctrlEndPoint.Value; }
            set
            {
                if (value == numUD_ctrlEndPoint.Value)
                    return;
                if (value > numUD_ctrlEndPoint.Maximum)
                    numUD_ctrlEndPoint.Value = numUD_ctrlEndPoint.Maximum;
                else if (value < numUD_ctrlEndPoint.Minimum)
                    numUD_ctrlEndPoint.Value = numUD_ctrlEndPoint.Minimum;
                else
                    numUD_ctrlEndPoint.Value = value;
                numUD_ctrlEndPoint.Text = numUD_ctrlEndPoint.Value.ToString();
            }
        }
        /// <summary>
        /// 行消亮电压
        /// </summary>
        public byte NumericUpDown_LineBlankVoltageValue
        {
            // The getter converts the decimal box value with Convert.ToByte; this box's designer
            // maximum is 7.
            get { return Convert.ToByte(this.numUD_LineBlankVoltage.Value); }
            set
            {
                if (value == numUD_LineBlankVoltage.Value)
                {
                    return;
                }
                if (value > numUD_LineBlankVoltage.Maximum)
                {
                    numUD_LineBlankVoltage.Value = Convert.ToDecimal(numUD_LineBlankVoltage.Maximum);
                }
                else if (value < numUD_LineBlankVoltage.Minimum)
                {
                    numUD_LineBlankVoltage.Value = Convert.ToDecimal(numUD_LineBlankVoltage.Minimum);
                }
                else
                {
                    numUD_LineBlankVoltage.Value = Convert.ToDecimal(value);
                }
                numUD_LineBlankVoltage.Text = numUD_LineBlankVoltage.Value.ToString();
            }
        }

        /// <summary>
        /// 起始扫描1
        /// </summary>
        public byte NumericUpDown_StartScan1Value
        {
            get { return Convert.ToByte(this.numUD_StartScan1.Value); }
            set
            {
                if (value == numUD_StartScan1.Value)
                {
                    return;
                }
                if (value > numUD_StartScan1.Maximum)
                {
                    numUD_StartScan1.Value = Convert.ToDecimal(numUD_StartScan1.Maximum);
                }
                else if (value < numUD_StartScan1.Minimum)
                {
                    numUD_StartScan1.Value = Convert.ToDecimal(numUD_StartScan1.Minimum);
                }
                else
                {
                    numUD_StartScan1.Value = Convert.ToDecimal(value);
                }
                numUD_StartScan1.Text = numUD_StartScan1.Value.ToString();
            }
        }

        /// <summary>
        /// 起始扫描2
        /// </summary>
        public byte NumericUpDown_StartScan2Value
        {
            get { return Convert.ToByte(this.numUD_StartScan2.Value); }
            set
            {
                if (value == numUD_StartScan2.Value)
                {
                    return;
                }
                if (value > numUD_StartScan2.Maximum)
                {
                    numUD_StartScan2.Value = Convert.ToDecimal(numUD_StartScan2.Maximum);
                }
                else if (value < numUD_StartScan2.Minimum)
                {
                    numUD_StartScan2.Value = Convert.ToDecimal(numUD_StartScan2.Minimum);
                }
                else
                {
                    numUD_StartScan2.Value = Convert.ToDecimal(value);
                }
                numUD_StartScan2.Text = numUD_StartScan2.Value.ToString();
            }
        }

        /// <summary>
        /// 余辉控制结束时刻微调
        /// </summary>
        public ushort NumericUpDown_ctrlEndPoint1Value
        {
            // The getter casts the box value to ushort. This fine-tune box's bounds come from
            // SetValidateControl in the 5958 save methods.
            get { return (ushort)this.numUD_ctrlEndPoint1.Value; }
            set
            {
                if (value == numUD_ctrlEndPoint1.Value)
                    return;
                if (value > numUD_ctrlEndPoint1.Maximum)
                    numUD_ctrlEndPoint1.Value = numUD_ctrlEndPoint1.Maximum;
                else if (value < numUD_ctrlEndPoint1.Minimum)
                    numUD_ctrlEndPoint1.Value = numUD_ctrlEndPoint1.Minimum;
                else
                    numUD_ctrlEndPoint1.Value = value;
            }
        }

        /// <summary>
        /// 换行时刻微调
        /// </summary>
        public ushort NumericUpDown_lineOccation1Value
        {
            get { return (ushort)this.numUD_lineOccation1.Value; }
            set
            {
                if (value == numUD_lineOccation1.Value)
                    return;
                if (value > numUD_lineOccation1.Maximum)
                    numUD_lineOccation1.Value = numUD_lineOccation1.Maximum;
                else if (value < numUD_lineOccation1.Minimum)
                    numUD_lineOccation1.Value = numUD_lineOccation1.Minimum;
                else
                    numUD_lineOccation1.Value = value;
            }
        }

        /// <summary>
        /// 消影模式
        /// </summary>
        public ushort NumericUpDown_EliminateModeValue
        {
            // EliminateMode and EliminatePotential feed the 2012 panel. Both boxes have a designer
            // maximum of 3, so larger stored values show as 3.
            get { return (ushort)this.numUD_EliminateMode.Value; }
            set
            {
                if (value == numUD_EliminateMode.Value)
                    return;
                if (value > this.numUD_EliminateMode.Maximum)
                    this.numUD_EliminateMode.Value = this.numUD_EliminateMode.Maximum;
                else if (value < this.numUD_EliminateMode.Minimum)
                    this.numUD_EliminateMode.Value = this.numUD_EliminateMode.Minimum;
                else
                    this.numUD_EliminateMode.Value = value;
                this.numUD_EliminateMode.Text = this.numUD_EliminateMode.Value.ToString();
            }
        }

        /// <summary>
        /// 消影电位
        /// </summary>
        public ushort NumericUpDown_EliminatePotentialValue
        {
            get { return (ushort)this.numUD_EliminatePotential.Value; }
            set
            {
                if (value == numUD_EliminatePotential.Value)
                    return;
                if (value > this.numUD_EliminatePotential.Maximum)
                    this.numUD_EliminatePotential.Value = this.numUD_EliminatePotential.Maximum;
                else if (value < this.numUD_EliminatePotential.Minimum)
                    this.numUD_EliminatePotential.Value = this.numUD_EliminatePotential.Minimum;
                else
                    this.numUD_EliminatePotential.Value = value;
                this.numUD_EliminatePotential.Text = this.numUD_EliminatePotential.Value.ToString();
            }
        }

        /// <summary>
        /// 消影增强开关
        /// </summary>
        public bool CheckBox_ShadowEliminationEnhancedEnableValue
        {
            // Setting Checked raises CheckedChanged, which writes the value back into the
            // property.
            get { return checkBox_ShadowEliminationEnhancedEnable.Checked; }
            set { this.checkBox_ShadowEliminationEnhancedEnable.Checked = value; }
        }

        /// <summary>
        /// 消影电位等级
        /// </summary>
        public byte NumericUpDown_ShadowEliminationPotentialLevelValue
        {
            get { return Convert.ToByte(this.numUD_ShadowEliminationPotentialLevel.Value); }
            set
            {
                if (value == numUD_ShadowEliminationPotentialLevel.Value)
                    return;
                if (value > this.numUD_ShadowEliminationPotentialLevel.Maximum)
                    this.numUD_ShadowEliminationPotentialLevel.Value = this.numUD_ShadowEliminationPotentialLevel.Maximum;
                else if (value < this.numUD_ShadowEliminationPotentialLevel.Minimum)
                    this.numUD_ShadowEliminationPotentialLevel.Value = this.numUD_ShadowEliminationPotentialLevel.Minimum;
                else
                    this.numUD_ShadowEliminationPotentialLevel.Value = value;
                this.numUD_ShadowEliminationPotentialLevel.Text = this.numUD_ShadowEliminationPotentialLevel.Value.ToString();
            }
        }

        /// <summary>
        /// 发送微调延时
        /// </summary>
        public int NumericUpDown_TDelayNumValue
        {
            // Read by SaveLineScanTime as the new LineScanTime for DECODE_5266_16S.
            get { return (int)this.numUD_TDelayNum.Value; }
            set
            {
                if (value == numUD_TDelayNum.Value)
                    return;
                if (value > numUD_TDelayNum.Maximum)
                    numUD_TDelayNum.Value = numUD_TDelayNum.Maximum;
                else if (value < numUD_TDelayNum.Minimum)
                    numUD_TDelayNum.Value = numUD_TDelayNum.Minimum;
                else
                    numUD_TDelayNum.Value = value;
                numUD_TDelayNum.Text = numUD_TDelayNum.Value.ToString();
            }
        }
        #endregion

        #region #################SM5266D####################
        /// <summary>
        /// 更新SM5266界面
        /// </summary>
        private void UpdateSM5266DecodeUIShow()
        {
            // For DECODE_5266_16S the other decode panels are hidden and the delay box is shown.
            // Its upper limit is BlankUnitNumPerScan × DclkUnitCycle − 63, less 16 × (8 − s % 8)
            // when the scan type's integer value s is not a multiple of 8, clamped to 1..64.
            // Example: blank 20 and cycle 4 give 80 − 63 = 17 for a multiple of 8; when s % 8 is 4
            // they give 17 − 64 = −47, raised to 1.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5266_16S)
            {
                panel_5958Decode.Visible = false;
                panel_9739Decode.Visible = false;
                panel_Decode2012.Visible = false;
                panel_Decode2019.Visible = false;
                label_TDelay.Visible = true;
                numUD_TDelayNum.Visible = true;
                label_TDelayNum.Visible = true;
                label_TDelay.Visible = true;

                //计算最大微调延时数值
                int tempValue = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63 - 16 * (8 - (int)_scanBdProperty.StandardLedModuleProp.ScanType % 8);
                if (((int)_scanBdProperty.StandardLedModuleProp.ScanType % 8) == 0)
                {
                    tempValue = _scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle - 63;
                }
                if (tempValue < 1)
                {
                    tempValue = 1;
                }
                if (tempValue > 64)
                {
                    tempValue = 64;
                }
                //设置微调延时可选的上限值
                numUD_TDelayNum.Maximum = tempValue;
                label_TDelayNum.Text = "(1~" + numUD_TDelayNum.Maximum.ToString() + ")";
                // LineScanTime is shown through the clamping wrapper, so a stored delay above the
                // new limit appears as the limit. The ValueChanged this raises saves that value
                // unless _bInitControl is set.
                NumericUpDown_TDelayNumValue = _scanBdProperty.LineScanTime;
            }
            else
            {
                label_TDelay.Visible = false;
                numUD_TDelayNum.Visible = false;
                label_TDelayNum.Visible = false;
                label_TDelay.Visible = false;
            }
        }

        //初始化微调延时
        private void InitLineScanTime()
        {
            if (_scanBdProperty.LineScanTime > numUD_TDelayNum.Maximum)
            {
                numUD_TDelayNum.Value = numUD_TDelayNum.Maximum;
            }
            else if (_scanBdProperty.LineScanTime < numUD_TDelayNum.Minimum)
            {
                numUD_TDelayNum.Value = (int)numUD_TDelayNum.Minimum;
            }
            else
            {
                numUD_TDelayNum.Value = _scanBdProperty.LineScanTime;
            }
        }


        /// <summary>
        /// 设置数据结构的对应值
        /// </summary>
        private void numUD_TDelayNum_ValueChanged(object sender, EventArgs e)
        {
            // Saves the delay and recomputes the capability. SaveLineScanTime does nothing outside
            // DECODE_5266_16S or while _bInitControl is set.
            SaveLineScanTime();
            UpdateCapability();
        }

        /// <summary>
        /// 保存微调延时
        /// </summary>
        private void SaveLineScanTime()
        {
            // Order matters. The blank minimum depends on LineScanTime, the control-end maximum on
            // the blank time, and the line-moment maximum on the control end, so each range is set
            // before the next one reads its result.
            if (_scanBdProperty == null)
                return;
            if (_bInitControl)
                return;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5266_16S)
            {
                _scanBdProperty.LineScanTime = NumericUpDown_TDelayNumValue;

                //设置行消隐可选范围
                SetLineBlankValueRange();

                //设置余辉控制结束时刻可选范围
                SetCtrEndPointRange();

                //设置换行时刻范围
                SetLineMomentRange();

            }
        }

        /// <summary>
        /// 设置余辉控制结束时刻可选范围
        /// </summary>
        private void SetCtrEndPointRange()
        {
            //计算最小值
            int others = ((1024 + (2 * (_scanBdProperty.DclkUnitCycle) + _scanBdProperty.LineScanTime + 2) * 8) / 8) / (_scanBdProperty.DclkUnitCycle);

            // The minimum is the control-data count plus RowChangePoint, and the maximum is
            // BlankUnitNumPerScan − 1. Example: count 37, row change 3 and blank 50 give 40 to 49.
            // The box's clamped value is then written back as CtrlEndPoint.
            int ctlDataNum = others + _scanBdProperty.RowChangePoint;
            int minValue = ctlDataNum;

            //计算最大值
            int maxValue = _scanBdProperty.BlankUnitNumPerScan - 1;

            //设置界面控件
            bool isValidate = false;
            SetControlValueRange(numUD_ctrlEndPoint, minValue, maxValue, _scanBdProperty.CtrlEndPoint, out isValidate);
            SetParametesValid(SBCapNameType.LineChangePoint, numUD_ctrlEndPoint, isValidate);

            //设置实际值
            _scanBdProperty.CtrlEndPoint = (int)numUD_ctrlEndPoint.Value;

            //设置提示信息
            lb_ctrlEndPointMax.Text = "(" + numUD_ctrlEndPoint.Minimum.ToString() + "~" + numUD_ctrlEndPoint.Maximum.ToString().ToString() + ")";
        }

        /// <summary>
        /// 设置换行时刻范围
        /// </summary>
        private void SetLineMomentRange()
        {
            //计算最小值
            int minLineMoment = 0;

            //计算最大值
            int others = ((1024 + (2 * (_scanBdProperty.DclkUnitCycle) + _scanBdProperty.LineScanTime + 2) * 8) / 8) / _scanBdProperty.DclkUnitCycle;
            int ctlDataNum = others;
            // The line-moment range is 0 to CtrlEndPoint minus the control-data count. Example:
            // control end 45 and count 37 allow 0 to 8. The clamped box value becomes
            // RowChangePoint.
            int maxLineMoment = _scanBdProperty.CtrlEndPoint - ctlDataNum;

            //设置控件值域
            bool isValidate = false;
            SetControlValueRange(numUD_lineOccation, minLineMoment, maxLineMoment, _scanBdProperty.RowChangePoint, out isValidate);
            //设置实际值
            _scanBdProperty.RowChangePoint = NumericUpDown_lineOccationValue;

            //设置提示信息
            lb_lineCPCount.Text = "(" + numUD_lineOccation.Minimum.ToString() + "~" + numUD_lineOccation.Maximum.ToString().ToString() + ")";
        }

        /// <summary>
        /// 设置行消隐范围,并设置SM5266行消隐的max、min和实际值
        /// </summary>
        private void SetLineBlankValueRange()
        {
            //设置最大值
            int maxLineBlankTime = 300;

            // The blank-time minimum is the control-data count itself and the maximum is 300; the
            // clamped box value becomes BlankUnitNumPerScan. Example: count 37 and a stored blank
            // of 20 end with 37 stored, and at cycle 4 the hint reads 4 × 37 × 8 / 1000 =
            // "(=1.18us)".
            int others = ((1024 + (2 * (_scanBdProperty.DclkUnitCycle) + _scanBdProperty.LineScanTime + 2) * 8) / 8) / (_scanBdProperty.DclkUnitCycle);

            int minLineBlankTime = others;

            //设置界面控件
            bool isValidate = false;
            SetControlValueRange(numUD_lineBlank, minLineBlankTime, maxLineBlankTime, _scanBdProperty.BlankUnitNumPerScan, out isValidate);
            SetParametesValid(SBCapNameType.BlankTimeUnit, numUD_lineBlank, isValidate);

            //设置实际值
            _scanBdProperty.BlankUnitNumPerScan = (int)numUD_lineBlank.Value;

            //设置提示信息
            lb_blankTimeUnit.Text = "(=" + (_scanBdProperty.DclkUnitCycle * (int)numUD_lineBlank.Value * 8 / 1000f).ToString("f2") + "us)";
        }

        #endregion

        #region ##################SM9739D#####################
        /// <summary>
        /// 更新SM9739界面
        /// </summary>
        private void Update9739DecodeUIShow()
        {
            // Shown only for DECODE_9739. The panel is placed below groupBox_RowDecoding and
            // loaded from LineBlankVoltage, StartScan1 and StartScan2 through the clamping
            // wrappers.
            if (_scanBdProperty != null && _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_9739)
            {
                panel_9739Decode.Visible = true;
                panel_9739Decode.Location = new System.Drawing.Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);
                NumericUpDown_LineBlankVoltageValue = _scanBdProperty.LineBlankVoltage;
                NumericUpDown_StartScan1Value = _scanBdProperty.StartScan1;
                NumericUpDown_StartScan2Value = _scanBdProperty.StartScan2;
            }
            else
            {
                panel_9739Decode.Visible = false;
            }
        }

        /// <summary>
        /// 起始扫描1
        /// </summary>
        private void numUD_StartScan1_ValueChanged(object sender, EventArgs e)
        {
            // The 9739 handlers write straight into the property without recomputing the
            // capability.
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.StartScan1 = NumericUpDown_StartScan1Value;
        }

        /// <summary>
        /// 起始扫描2
        /// </summary>
        private void numUD_StartScan2_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.StartScan2 = NumericUpDown_StartScan2Value;
        }

        /// <summary>
        /// 行消隐电压
        /// </summary>
        private void numUD_LineBlankVoltage_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.LineBlankVoltage = NumericUpDown_LineBlankVoltageValue;
        }
        #endregion

        #region ##################SM2018#####################
        /// <summary>
        /// 更新SM2018界面
        /// </summary>
        private void Update2018DecodeUIShow()
        {
            // DECODE_2018_16S_16BIT shows panel_Decode2019 and loads the enhancement switch and
            // potential level. Any other type hides them, and nothing happens without a property.
            if (_scanBdProperty != null)
            {
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_2018_16S_16BIT)
                {
                    panel_Decode2019.Visible = true;
                    panel_Decode2019.Location = new System.Drawing.Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);
                    label_ShadowEliminationEnhanced.Visible = true;
                    label_ShadowEliminationPotentialLevel.Visible = true;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = true;
                    numUD_ShadowEliminationPotentialLevel.Visible = true;
                    CheckBox_ShadowEliminationEnhancedEnableValue = _scanBdProperty.ShadowEliminationEnhancedEnable;
                    NumericUpDown_ShadowEliminationPotentialLevelValue = _scanBdProperty.ShadowEliminationPotentialLevel;
                }
                else
                {
                    panel_Decode2019.Visible = false;
                    label_ShadowEliminationEnhanced.Visible = false;
                    label_ShadowEliminationPotentialLevel.Visible = false;
                    checkBox_ShadowEliminationEnhancedEnable.Visible = false;
                    numUD_ShadowEliminationPotentialLevel.Visible = false;
                }
            }
        }

        #region##### 2018系列产品 #####
        /// <summary>
        /// 消影增强操作
        /// </summary>
        private void cB_ShadowEliminationEnhancedEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Written through on every change, including the changes made by
            // Update2018DecodeUIShow.
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationEnhancedEnable = CheckBox_ShadowEliminationEnhancedEnableValue;
            }
        }

        /// <summary>
        /// 消影电位等级操作
        /// </summary>
        private void numUD_ShadowEliminationPotentialLevel_ValueChanged(object sender, EventArgs e)
        {
            if (_scanBdProperty != null)
            {
                _scanBdProperty.ShadowEliminationPotentialLevel = NumericUpDown_ShadowEliminationPotentialLevelValue;
            }
        }
        #endregion 2018系列产品

        #endregion

        #region ##################SM2012#####################
        private void Updata2012DecodeUIShow()
        {
            // Shown only for DECODE_2012. EliminateMode and EliminatePotential are loaded into
            // boxes whose designer range is 0 to 3.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_2012)
            {
                panel_Decode2012.Visible = true;
                panel_Decode2012.Location = new System.Drawing.Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);
                NumericUpDown_EliminateModeValue = (ushort)_scanBdProperty.EliminateMode;
                NumericUpDown_EliminatePotentialValue = (ushort)_scanBdProperty.EliminatePotential;
            }
            else
            {
                panel_Decode2012.Visible = false;
            }
        }

        /// <summary>
        /// 设置消影模式
        /// </summary>
        private void numUD_EliminateMode_ValueChanged(object sender, EventArgs e)
        {
            // EliminateMode is the same field that cb_EliminationMode writes for DECODE_7266, so
            // either control can change it.
            _scanBdProperty.EliminateMode = (int)numUD_EliminateMode.Value;
        }

        /// <summary>
        /// 设置消影电位
        /// </summary>
        private void numUD_EliminatePotential_ValueChanged(object sender, EventArgs e)
        {
            _scanBdProperty.EliminatePotential = (int)numUD_EliminatePotential.Value;
        }
        #endregion

        #region ##################SM5958#####################
        private void Update5958DecodeUIShow()
        {
            if (_scanBdProperty == null)
            {
                return;
            }
            // For the 5958 types the panel is shown and the control end is loaded.
            // SaveCtrlEndPoint then reads the box back into CtrlEndPoint and refreshes both
            // fine-tune ranges and hints.
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958_A)
            {
                panel_5958Decode.Visible = true;
                panel_5958Decode.Location = new System.Drawing.Point(groupBox_RowDecoding.Location.X, groupBox_RowDecoding.Location.Y + groupBox_RowDecoding.Size.Height + 5);
                // (ushort) narrows the stored value before the wrapper clamps it to the box's
                // range.
                this.NumericUpDown_ctrlEndPointValue = (ushort)_scanBdProperty.CtrlEndPoint;
                SaveCtrlEndPoint();
            }
            else
            {
                panel_5958Decode.Visible = false;
            }
        }

        /// <summary>
        /// 保存余辉控制结束时刻微调参数值
        /// </summary>
        private void SaveCtrlEndPoint1()
        {
            // Stores the afterglow fine-tune. For the 5958 types it revalidates it against 0 to
            // (BlankUnitNumPerScan − CtrlEndPoint) × DclkUnitCycle, and the line-feed fine-tune
            // against a maximum that grows with it. Example: raising the afterglow from 2 to 5 at
            // control end 7, row change 3 and cycle 4 lifts the line-feed limit from 18 to 21.
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.TinyAfterglowMoment = (int)numUD_ctrlEndPoint1.Value;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958_A)
            {
                label_lineCPCount501.Text = "(0~" + ((_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle) + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle).ToString() + ")";

                bool isValidate = false;
                SetValidateControl(numUD_ctrlEndPoint1, 0, (_scanBdProperty.BlankUnitNumPerScan * _scanBdProperty.DclkUnitCycle) - _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyAfterglowMoment, out isValidate);
                SetParametesValid(SBCapNameType.LineChangePoint, numUD_ctrlEndPoint1, isValidate);

                SetValidateControl(numUD_lineOccation1, 0, (_scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle), _scanBdProperty.TinyLineFeedMoment, out isValidate);
                SetParametesValid(SBCapNameType.StartOpenPoint, numUD_lineOccation1, isValidate);
            }
        }

        /// <summary>
        /// 初始化控件余辉控制结束时刻微调值
        /// </summary>
        private void numUD_ctrlEndPoint1_ValueChanged(object sender, EventArgs e)
        {
            SaveCtrlEndPoint1();
        }

        /// <summary>
        /// 初始化控件换行时刻微调值
        /// </summary>
        private void numUD_lineOccation1_ValueChanged(object sender, EventArgs e)
        {
            SaveRowChangePoint1();
        }

        /// <summary>
        /// 保存换行时刻微调参数值
        /// </summary>
        private void SaveRowChangePoint1()
        {
            // Stores the line-feed fine-tune. For the 5958 types it widens the range to the stored
            // value if needed and stores the box value again. A negative RowChangePoint is reset
            // to 0, as in SaveRowChangePoint.
            if (_scanBdProperty == null)
                return;
            _scanBdProperty.TinyLineFeedMoment = (int)numUD_lineOccation1.Value;
            if (_scanBdProperty.RowChangePoint < 0)
            {
                numUD_lineOccation.Value = 0;
                _scanBdProperty.RowChangePoint = 0;
            }
            bool isValidate = false;
            if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958 || _scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_5958_A)
            {
                SetValidateControl(numUD_lineOccation1, 0, _scanBdProperty.CtrlEndPoint * _scanBdProperty.DclkUnitCycle + _scanBdProperty.TinyAfterglowMoment - _scanBdProperty.RowChangePoint * _scanBdProperty.DclkUnitCycle, _scanBdProperty.TinyLineFeedMoment, out isValidate);
                _scanBdProperty.TinyLineFeedMoment = (int)numUD_lineOccation1.Value;
                SetParametesValid(SBCapNameType.StartOpenPoint, numUD_lineOccation1, isValidate);
            }
        }
        #endregion ##################SM5958#####################

        #region ##################SM7266D#####################
        /// <summary>
        /// 每次配置数据前，初始化能力集配置界面该产品特有的消影模式，并判断当前选择控件是否显示及值是否改变。
        /// 在每次复位逻辑通道前也执行该操作，因为复位时逻辑通道方式或面积有可能改变。
        /// </summary>
        private void InitD7266EliminationMode()
        {
            // For DECODE_7266 the elimination combo offers "1" to "4", stored as 1, 4, 5 and 6 (i
            // + 2, with 1 kept as 1); the duplicate check skips a value already mapped. Whenever a
            // property is set, the static map and the combo are cleared first, and the stored mode
            // is then selected.
            if (_scanBdProperty != null)
            {
                this.cb_EliminationMode.Items.Clear();
                stc_EliminationModeMap.Clear();
                if (_scanBdProperty.StandardLedModuleProp.DecType == DecodeType.DECODE_7266)
                {
                    label_EliminationMode.Visible = true;
                    this.cb_EliminationMode.Visible = true;
                    for (int i = 1; i <= 4; i++)
                    {
                        byte modeValue = (byte)(i + 2);
                        string modeString = i.ToString();
                        if (i == 1)
                        {
                            modeValue = (byte)i;
                        }
                        bool isExist = false;
                        for (int n = 0; n < stc_EliminationModeMap.Count; ++n)
                        {
                            if (modeValue == stc_EliminationModeMap[n].Value)
                            {
                                isExist = true;
                                break;
                            }
                        }
                        if (!isExist)
                        {
                            this.cb_EliminationMode.Items.Add(modeString);
                            EliminationModeMapTable mapTable = new EliminationModeMapTable();
                            mapTable.Value = modeValue;
                            mapTable.UIValue = modeString;
                            stc_EliminationModeMap.Add(mapTable);
                        }
                    }
                    UpdateD7266EliminationMode();
                }
                else
                {
                    label_EliminationMode.Visible = false;
                    this.cb_EliminationMode.Visible = false;
                }
            }
        }

        /// <summary>
        /// 刷新消影模式
        /// </summary>
        private void UpdateD7266EliminationMode()
        {
            // Selects the stored EliminateMode by its text. An unmatched value selects index 0,
            // shown as "1"; the flag keeps that choice from being written back, so the property
            // keeps its unmatched value.
            _bInitControl = true; // 初始化控件时不改写字段
            if (_scanBdProperty != null)
            {
                bool isFound = false;
                for (int i = 0; i < stc_EliminationModeMap.Count; ++i)
                {
                    if (stc_EliminationModeMap[i].Value == _scanBdProperty.EliminateMode)
                    {
                        this.cb_EliminationMode.Text = stc_EliminationModeMap[i].UIValue;
                        isFound = true;
                        break;
                    }
                }
                if (!isFound)
                {
                    this.cb_EliminationMode.SelectedIndex = 0;
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 保存消影模式
        /// </summary>
        private void cb_EliminationMode_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Maps the chosen text back to its stored value through the static map. Text with no
            // entry leaves EliminateMode unchanged, and exceptions are ignored.
            if (!_bInitControl)
            {
                try
                {
                    if (cb_EliminationMode.SelectedIndex == -1)
                        return;

                    if (_scanBdProperty != null)
                    {
                        string modeValue = this.cb_EliminationMode.Text;
                        for (int i = 0; i < stc_EliminationModeMap.Count; ++i)
                        {
                            if (stc_EliminationModeMap[i].UIValue == modeValue)
                            {
                                _scanBdProperty.EliminateMode = stc_EliminationModeMap[i].Value;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container; the child controls are disposed by base.Dispose as
            // part of the control tree.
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
            this.components = new System.ComponentModel.Container();
            this.label_EliminationMode = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.checkBox_DoubleEdgeMode = new System.Windows.Forms.CheckBox();
            this.label_DoubleEdgeMode = new System.Windows.Forms.Label();
            this.comboBox_grayRealType = new Nova.Control.ComboBoxWithTooltip();
            this.cb_GrayScale = new System.Windows.Forms.ComboBox();
            this.label_grayRealizeType = new System.Windows.Forms.Label();
            this.comboBox_RefreshRate = new System.Windows.Forms.ComboBox();
            this.label_MinOEVaue = new System.Windows.Forms.Label();
            this.numericUpDown_lowGrayCompensation = new System.Windows.Forms.NumericUpDown();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.label_lowGrayCompensation = new System.Windows.Forms.Label();
            this.label_MinOE36 = new System.Windows.Forms.Label();
            this.cb_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.lb_HZ = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.lb_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.groupBox_RowDecoding = new System.Windows.Forms.GroupBox();
            this.numUD_ctrlEndPoint = new System.Windows.Forms.NumericUpDown();
            this.lb_ctrlEndPointMax = new System.Windows.Forms.Label();
            this.label_ctrlEndPoint = new System.Windows.Forms.Label();
            this.numUD_lineOccation = new System.Windows.Forms.NumericUpDown();
            this.lb_lineCPCount = new System.Windows.Forms.Label();
            this.label_lineCP50 = new System.Windows.Forms.Label();
            this.lb_blankTimeUnit = new System.Windows.Forms.Label();
            this.numUD_lineBlank = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlanking50 = new System.Windows.Forms.Label();
            this.numUD_TDelayNum = new System.Windows.Forms.NumericUpDown();
            this.lb_OccupyPercent = new System.Windows.Forms.Label();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.lb_MHZ = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.label_LineBlankVoltage = new System.Windows.Forms.Label();
            this.panel_9739Decode = new System.Windows.Forms.Panel();
            this.numUD_LineBlankVoltage = new System.Windows.Forms.NumericUpDown();
            this.numUD_StartScan2 = new System.Windows.Forms.NumericUpDown();
            this.label_SatrtScan2 = new System.Windows.Forms.Label();
            this.numUD_StartScan1 = new System.Windows.Forms.NumericUpDown();
            this.label_StartScan1 = new System.Windows.Forms.Label();
            this.panel_5958Decode = new System.Windows.Forms.Panel();
            this.label_ctrlEndPoint1 = new System.Windows.Forms.Label();
            this.label_ctrlEndPointMax1 = new System.Windows.Forms.Label();
            this.numUD_ctrlEndPoint1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCP51 = new System.Windows.Forms.Label();
            this.numUD_lineOccation1 = new System.Windows.Forms.NumericUpDown();
            this.label_lineCPCount501 = new System.Windows.Forms.Label();
            this.label_ShadowEliminationEnhanced = new System.Windows.Forms.Label();
            this.checkBox_ShadowEliminationEnhancedEnable = new System.Windows.Forms.CheckBox();
            this.numUD_ShadowEliminationPotentialLevel = new System.Windows.Forms.NumericUpDown();
            this.panel_Decode2019 = new System.Windows.Forms.Panel();
            this.label_ShadowEliminationPotentialLevel = new System.Windows.Forms.Label();
            this.label_TDelayNum = new System.Windows.Forms.Label();
            this.label_TDelay = new System.Windows.Forms.Label();
            this.numUD_EliminatePotential = new System.Windows.Forms.NumericUpDown();
            this.label_EliminatePotential = new System.Windows.Forms.Label();
            this.numUD_EliminateMode = new System.Windows.Forms.NumericUpDown();
            this.label_EliminateMode = new System.Windows.Forms.Label();
            this.panel_Decode2012 = new System.Windows.Forms.Panel();
            this.cb_EliminationMode = new Nova.Control.ComboBoxWithTooltip();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).BeginInit();
            this.groupBox_RowDecoding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_TDelayNum)).BeginInit();
            this.groupBox_DataClock.SuspendLayout();
            this.panel_9739Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LineBlankVoltage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan1)).BeginInit();
            this.panel_5958Decode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationPotentialLevel)).BeginInit();
            this.panel_Decode2019.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminatePotential)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminateMode)).BeginInit();
            this.panel_Decode2012.SuspendLayout();
            this.SuspendLayout();
            // 
            // label_EliminationMode
            // 
            this.label_EliminationMode.AutoEllipsis = true;
            this.label_EliminationMode.Location = new System.Drawing.Point(14, 214);
            this.label_EliminationMode.Name = "label_EliminationMode";
            this.label_EliminationMode.Size = new System.Drawing.Size(84, 20);
            this.label_EliminationMode.TabIndex = 366;
            this.label_EliminationMode.Text = "消隐模式:";
            this.label_EliminationMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.label_EliminationMode.Visible = false;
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
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_DoubleEdgeMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_DoubleEdgeMode);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_grayRealType);
            this.groupBox_PerformanceParameter.Controls.Add(this.cb_GrayScale);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_grayRealizeType);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MinOEVaue);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_lowGrayCompensation);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lowGrayCompensation);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_MinOE36);
            this.groupBox_PerformanceParameter.Controls.Add(this.cb_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_HZ);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.lb_BrightEcyValue);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(341, 7);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(325, 227);
            this.groupBox_PerformanceParameter.TabIndex = 361;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // checkBox_DoubleEdgeMode
            // 
            this.checkBox_DoubleEdgeMode.AutoSize = true;
            this.checkBox_DoubleEdgeMode.Location = new System.Drawing.Point(137, 153);
            this.checkBox_DoubleEdgeMode.Name = "checkBox_DoubleEdgeMode";
            this.checkBox_DoubleEdgeMode.Size = new System.Drawing.Size(15, 14);
            this.checkBox_DoubleEdgeMode.TabIndex = 373;
            this.checkBox_DoubleEdgeMode.UseVisualStyleBackColor = true;
            this.checkBox_DoubleEdgeMode.Click += new System.EventHandler(this.checkBox_DoubleEdgeMode_Click);
            // 
            // label_DoubleEdgeMode
            // 
            this.label_DoubleEdgeMode.AutoEllipsis = true;
            this.label_DoubleEdgeMode.Location = new System.Drawing.Point(11, 150);
            this.label_DoubleEdgeMode.Name = "label_DoubleEdgeMode";
            this.label_DoubleEdgeMode.Size = new System.Drawing.Size(84, 20);
            this.label_DoubleEdgeMode.TabIndex = 372;
            this.label_DoubleEdgeMode.Text = "双沿模式";
            this.label_DoubleEdgeMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_grayRealType
            // 
            this.comboBox_grayRealType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_grayRealType.FormattingEnabled = true;
            this.comboBox_grayRealType.Location = new System.Drawing.Point(137, 97);
            this.comboBox_grayRealType.Name = "comboBox_grayRealType";
            this.comboBox_grayRealType.Size = new System.Drawing.Size(101, 20);
            this.comboBox_grayRealType.TabIndex = 358;
            this.comboBox_grayRealType.SelectedIndexChanged += new System.EventHandler(this.comboBox_grayRealType_SelectedIndexChanged);
            // 
            // cb_GrayScale
            // 
            this.cb_GrayScale.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GrayScale.FormattingEnabled = true;
            this.cb_GrayScale.Location = new System.Drawing.Point(137, 69);
            this.cb_GrayScale.Name = "cb_GrayScale";
            this.cb_GrayScale.Size = new System.Drawing.Size(101, 20);
            this.cb_GrayScale.TabIndex = 362;
            this.cb_GrayScale.SelectedIndexChanged += new System.EventHandler(this.cb_GrayScale_SelectedIndexChanged);
            // 
            // label_grayRealizeType
            // 
            this.label_grayRealizeType.AutoEllipsis = true;
            this.label_grayRealizeType.Location = new System.Drawing.Point(11, 98);
            this.label_grayRealizeType.Name = "label_grayRealizeType";
            this.label_grayRealizeType.Size = new System.Drawing.Size(79, 18);
            this.label_grayRealizeType.TabIndex = 359;
            this.label_grayRealizeType.Text = "灰度模式:";
            this.label_grayRealizeType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_RefreshRate
            // 
            this.comboBox_RefreshRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_RefreshRate.FormattingEnabled = true;
            this.comboBox_RefreshRate.Location = new System.Drawing.Point(137, 17);
            this.comboBox_RefreshRate.Name = "comboBox_RefreshRate";
            this.comboBox_RefreshRate.Size = new System.Drawing.Size(101, 20);
            this.comboBox_RefreshRate.TabIndex = 361;
            this.comboBox_RefreshRate.SelectedIndexChanged += new System.EventHandler(this.cb_RefreshRate_SelectedIndexChanged);
            // 
            // label_MinOEVaue
            // 
            this.label_MinOEVaue.Location = new System.Drawing.Point(138, 209);
            this.label_MinOEVaue.Name = "label_MinOEVaue";
            this.label_MinOEVaue.Size = new System.Drawing.Size(83, 12);
            this.label_MinOEVaue.TabIndex = 359;
            this.label_MinOEVaue.Text = "label13";
            // 
            // numericUpDown_lowGrayCompensation
            // 
            this.numericUpDown_lowGrayCompensation.Location = new System.Drawing.Point(137, 124);
            this.numericUpDown_lowGrayCompensation.Maximum = new decimal(new int[] {
            32,
            0,
            0,
            0});
            this.numericUpDown_lowGrayCompensation.Name = "numericUpDown_lowGrayCompensation";
            this.numericUpDown_lowGrayCompensation.Size = new System.Drawing.Size(101, 21);
            this.numericUpDown_lowGrayCompensation.TabIndex = 359;
            this.numericUpDown_lowGrayCompensation.ValueChanged += new System.EventHandler(this.numericUpDown_lowGrayCompensation_ValueChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(10, 43);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 154;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lowGrayCompensation
            // 
            this.label_lowGrayCompensation.AutoEllipsis = true;
            this.label_lowGrayCompensation.Location = new System.Drawing.Point(10, 125);
            this.label_lowGrayCompensation.Name = "label_lowGrayCompensation";
            this.label_lowGrayCompensation.Size = new System.Drawing.Size(112, 20);
            this.label_lowGrayCompensation.TabIndex = 360;
            this.label_lowGrayCompensation.Text = "低灰度补偿:";
            this.label_lowGrayCompensation.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_MinOE36
            // 
            this.label_MinOE36.AutoEllipsis = true;
            this.label_MinOE36.Location = new System.Drawing.Point(11, 208);
            this.label_MinOE36.Name = "label_MinOE36";
            this.label_MinOE36.Size = new System.Drawing.Size(84, 17);
            this.label_MinOE36.TabIndex = 358;
            this.label_MinOE36.Text = "最小OE宽度:";
            // 
            // cb_partNumPerRef
            // 
            this.cb_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_partNumPerRef.FormattingEnabled = true;
            this.cb_partNumPerRef.Location = new System.Drawing.Point(137, 43);
            this.cb_partNumPerRef.Name = "cb_partNumPerRef";
            this.cb_partNumPerRef.Size = new System.Drawing.Size(101, 20);
            this.cb_partNumPerRef.TabIndex = 153;
            this.cb_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.cb_partNumPerRef_SelectedIndexChanged);
            // 
            // lb_HZ
            // 
            this.lb_HZ.AutoEllipsis = true;
            this.lb_HZ.Location = new System.Drawing.Point(244, 17);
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
            this.label_GrayScale50.Location = new System.Drawing.Point(10, 69);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(77, 20);
            this.label_GrayScale50.TabIndex = 145;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_BrightEcyValue
            // 
            this.lb_BrightEcyValue.AutoSize = true;
            this.lb_BrightEcyValue.Location = new System.Drawing.Point(138, 181);
            this.lb_BrightEcyValue.Name = "lb_BrightEcyValue";
            this.lb_BrightEcyValue.Size = new System.Drawing.Size(11, 12);
            this.lb_BrightEcyValue.TabIndex = 111;
            this.lb_BrightEcyValue.Text = "5";
            this.lb_BrightEcyValue.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 177);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(87, 20);
            this.label_BrightEfficiency50.TabIndex = 110;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox_RowDecoding
            // 
            this.groupBox_RowDecoding.Controls.Add(this.numUD_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.lb_ctrlEndPointMax);
            this.groupBox_RowDecoding.Controls.Add(this.label_ctrlEndPoint);
            this.groupBox_RowDecoding.Controls.Add(this.numUD_lineOccation);
            this.groupBox_RowDecoding.Controls.Add(this.lb_lineCPCount);
            this.groupBox_RowDecoding.Controls.Add(this.label_lineCP50);
            this.groupBox_RowDecoding.Controls.Add(this.lb_blankTimeUnit);
            this.groupBox_RowDecoding.Controls.Add(this.numUD_lineBlank);
            this.groupBox_RowDecoding.Controls.Add(this.label_LineBlanking50);
            this.groupBox_RowDecoding.Location = new System.Drawing.Point(7, 110);
            this.groupBox_RowDecoding.Name = "groupBox_RowDecoding";
            this.groupBox_RowDecoding.Size = new System.Drawing.Size(328, 101);
            this.groupBox_RowDecoding.TabIndex = 360;
            this.groupBox_RowDecoding.TabStop = false;
            this.groupBox_RowDecoding.Text = "行译码";
            // 
            // numUD_ctrlEndPoint
            // 
            this.numUD_ctrlEndPoint.Location = new System.Drawing.Point(151, 71);
            this.numUD_ctrlEndPoint.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint.Name = "numUD_ctrlEndPoint";
            this.numUD_ctrlEndPoint.Size = new System.Drawing.Size(82, 21);
            this.numUD_ctrlEndPoint.TabIndex = 147;
            this.numUD_ctrlEndPoint.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint.ValueChanged += new System.EventHandler(this.numUD_ctrlEndPoint_ValueChanged);
            // 
            // lb_ctrlEndPointMax
            // 
            this.lb_ctrlEndPointMax.AutoEllipsis = true;
            this.lb_ctrlEndPointMax.Location = new System.Drawing.Point(237, 72);
            this.lb_ctrlEndPointMax.Name = "lb_ctrlEndPointMax";
            this.lb_ctrlEndPointMax.Size = new System.Drawing.Size(50, 20);
            this.lb_ctrlEndPointMax.TabIndex = 149;
            this.lb_ctrlEndPointMax.Text = "(1~9)";
            this.lb_ctrlEndPointMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPoint
            // 
            this.label_ctrlEndPoint.AutoEllipsis = true;
            this.label_ctrlEndPoint.Location = new System.Drawing.Point(8, 71);
            this.label_ctrlEndPoint.Name = "label_ctrlEndPoint";
            this.label_ctrlEndPoint.Size = new System.Drawing.Size(110, 20);
            this.label_ctrlEndPoint.TabIndex = 148;
            this.label_ctrlEndPoint.Text = "余辉控制结束时刻:";
            this.label_ctrlEndPoint.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_lineOccation
            // 
            this.numUD_lineOccation.Location = new System.Drawing.Point(151, 45);
            this.numUD_lineOccation.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_lineOccation.Name = "numUD_lineOccation";
            this.numUD_lineOccation.Size = new System.Drawing.Size(82, 21);
            this.numUD_lineOccation.TabIndex = 143;
            this.numUD_lineOccation.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUD_lineOccation.ValueChanged += new System.EventHandler(this.numUD_lineOccation_ValueChanged);
            // 
            // lb_lineCPCount
            // 
            this.lb_lineCPCount.AutoEllipsis = true;
            this.lb_lineCPCount.Location = new System.Drawing.Point(237, 45);
            this.lb_lineCPCount.Name = "lb_lineCPCount";
            this.lb_lineCPCount.Size = new System.Drawing.Size(50, 20);
            this.lb_lineCPCount.TabIndex = 145;
            this.lb_lineCPCount.Text = "(0~9)";
            this.lb_lineCPCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_lineCP50
            // 
            this.label_lineCP50.AutoEllipsis = true;
            this.label_lineCP50.Location = new System.Drawing.Point(7, 44);
            this.label_lineCP50.Name = "label_lineCP50";
            this.label_lineCP50.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP50.TabIndex = 144;
            this.label_lineCP50.Text = "换行时刻:";
            this.label_lineCP50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lb_blankTimeUnit
            // 
            this.lb_blankTimeUnit.AutoEllipsis = true;
            this.lb_blankTimeUnit.Location = new System.Drawing.Point(242, 22);
            this.lb_blankTimeUnit.Name = "lb_blankTimeUnit";
            this.lb_blankTimeUnit.Size = new System.Drawing.Size(64, 18);
            this.lb_blankTimeUnit.TabIndex = 142;
            this.lb_blankTimeUnit.Text = "ms";
            // 
            // numUD_lineBlank
            // 
            this.numUD_lineBlank.Location = new System.Drawing.Point(151, 19);
            this.numUD_lineBlank.Maximum = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.numUD_lineBlank.Name = "numUD_lineBlank";
            this.numUD_lineBlank.Size = new System.Drawing.Size(82, 21);
            this.numUD_lineBlank.TabIndex = 140;
            this.numUD_lineBlank.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numUD_lineBlank.ValueChanged += new System.EventHandler(this.numUD_lineBlank_ValueChanged);
            // 
            // label_LineBlanking50
            // 
            this.label_LineBlanking50.AutoEllipsis = true;
            this.label_LineBlanking50.Location = new System.Drawing.Point(7, 19);
            this.label_LineBlanking50.Name = "label_LineBlanking50";
            this.label_LineBlanking50.Size = new System.Drawing.Size(84, 20);
            this.label_LineBlanking50.TabIndex = 141;
            this.label_LineBlanking50.Text = "行消隐时间:";
            this.label_LineBlanking50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_TDelayNum
            // 
            this.numUD_TDelayNum.Location = new System.Drawing.Point(159, 241);
            this.numUD_TDelayNum.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_TDelayNum.Name = "numUD_TDelayNum";
            this.numUD_TDelayNum.Size = new System.Drawing.Size(82, 21);
            this.numUD_TDelayNum.TabIndex = 367;
            this.numUD_TDelayNum.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_TDelayNum.Visible = false;
            this.numUD_TDelayNum.ValueChanged += new System.EventHandler(this.numUD_TDelayNum_ValueChanged);
            // 
            // lb_OccupyPercent
            // 
            this.lb_OccupyPercent.AutoEllipsis = true;
            this.lb_OccupyPercent.Location = new System.Drawing.Point(243, 71);
            this.lb_OccupyPercent.Name = "lb_OccupyPercent";
            this.lb_OccupyPercent.Size = new System.Drawing.Size(70, 20);
            this.lb_OccupyPercent.TabIndex = 98;
            this.lb_OccupyPercent.Text = "(25~75) %";
            this.lb_OccupyPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(150, 70);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 97;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.cb_Occupy_SelectedIndexChanged);
            this.comboBox_Occupy.TextChanged += new System.EventHandler(this.cb_Occupy_TextChanged);
            this.comboBox_Occupy.Validating += new System.ComponentModel.CancelEventHandler(this.cb_Occupy_Validating);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(150, 44);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(82, 20);
            this.comboBox_Phase.TabIndex = 96;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.cb_Phase_SelectedIndexChanged);
            // 
            // lb_MHZ
            // 
            this.lb_MHZ.AutoEllipsis = true;
            this.lb_MHZ.Location = new System.Drawing.Point(245, 20);
            this.lb_MHZ.Name = "lb_MHZ";
            this.lb_MHZ.Size = new System.Drawing.Size(56, 20);
            this.lb_MHZ.TabIndex = 95;
            this.lb_MHZ.Text = "MHz";
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(150, 17);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(82, 20);
            this.comboBox_ShiftClock.TabIndex = 94;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.cb_ShiftClock_SelectedIndexChanged);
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
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.lb_OccupyPercent);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.lb_MHZ);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Location = new System.Drawing.Point(7, 7);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(328, 100);
            this.groupBox_DataClock.TabIndex = 359;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // label_LineBlankVoltage
            // 
            this.label_LineBlankVoltage.AutoEllipsis = true;
            this.label_LineBlankVoltage.Location = new System.Drawing.Point(9, 53);
            this.label_LineBlankVoltage.Name = "label_LineBlankVoltage";
            this.label_LineBlankVoltage.Size = new System.Drawing.Size(80, 20);
            this.label_LineBlankVoltage.TabIndex = 213;
            this.label_LineBlankVoltage.Text = "行消隐电压：";
            this.label_LineBlankVoltage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_9739Decode
            // 
            this.panel_9739Decode.Controls.Add(this.numUD_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.label_LineBlankVoltage);
            this.panel_9739Decode.Controls.Add(this.numUD_StartScan2);
            this.panel_9739Decode.Controls.Add(this.label_SatrtScan2);
            this.panel_9739Decode.Controls.Add(this.numUD_StartScan1);
            this.panel_9739Decode.Controls.Add(this.label_StartScan1);
            this.panel_9739Decode.Location = new System.Drawing.Point(346, 243);
            this.panel_9739Decode.Name = "panel_9739Decode";
            this.panel_9739Decode.Size = new System.Drawing.Size(328, 84);
            this.panel_9739Decode.TabIndex = 363;
            this.panel_9739Decode.Visible = false;
            // 
            // numUD_LineBlankVoltage
            // 
            this.numUD_LineBlankVoltage.Location = new System.Drawing.Point(151, 53);
            this.numUD_LineBlankVoltage.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_LineBlankVoltage.Name = "numUD_LineBlankVoltage";
            this.numUD_LineBlankVoltage.Size = new System.Drawing.Size(84, 21);
            this.numUD_LineBlankVoltage.TabIndex = 211;
            this.numUD_LineBlankVoltage.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_LineBlankVoltage.ValueChanged += new System.EventHandler(this.numUD_LineBlankVoltage_ValueChanged);
            // 
            // numUD_StartScan2
            // 
            this.numUD_StartScan2.Location = new System.Drawing.Point(151, 27);
            this.numUD_StartScan2.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_StartScan2.Name = "numUD_StartScan2";
            this.numUD_StartScan2.Size = new System.Drawing.Size(84, 21);
            this.numUD_StartScan2.TabIndex = 216;
            this.numUD_StartScan2.Value = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_StartScan2.ValueChanged += new System.EventHandler(this.numUD_StartScan2_ValueChanged);
            // 
            // label_SatrtScan2
            // 
            this.label_SatrtScan2.AutoEllipsis = true;
            this.label_SatrtScan2.Location = new System.Drawing.Point(10, 28);
            this.label_SatrtScan2.Name = "label_SatrtScan2";
            this.label_SatrtScan2.Size = new System.Drawing.Size(78, 20);
            this.label_SatrtScan2.TabIndex = 215;
            this.label_SatrtScan2.Text = "起始扫描2:";
            this.label_SatrtScan2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_StartScan1
            // 
            this.numUD_StartScan1.Location = new System.Drawing.Point(151, 3);
            this.numUD_StartScan1.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.numUD_StartScan1.Name = "numUD_StartScan1";
            this.numUD_StartScan1.Size = new System.Drawing.Size(84, 21);
            this.numUD_StartScan1.TabIndex = 212;
            this.numUD_StartScan1.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.numUD_StartScan1.ValueChanged += new System.EventHandler(this.numUD_StartScan1_ValueChanged);
            // 
            // label_StartScan1
            // 
            this.label_StartScan1.AutoEllipsis = true;
            this.label_StartScan1.Location = new System.Drawing.Point(9, 2);
            this.label_StartScan1.Name = "label_StartScan1";
            this.label_StartScan1.Size = new System.Drawing.Size(76, 20);
            this.label_StartScan1.TabIndex = 214;
            this.label_StartScan1.Text = "起始扫描1:";
            this.label_StartScan1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_5958Decode
            // 
            this.panel_5958Decode.Controls.Add(this.label_ctrlEndPoint1);
            this.panel_5958Decode.Controls.Add(this.label_ctrlEndPointMax1);
            this.panel_5958Decode.Controls.Add(this.numUD_ctrlEndPoint1);
            this.panel_5958Decode.Controls.Add(this.label_lineCP51);
            this.panel_5958Decode.Controls.Add(this.numUD_lineOccation1);
            this.panel_5958Decode.Controls.Add(this.label_lineCPCount501);
            this.panel_5958Decode.Location = new System.Drawing.Point(343, 330);
            this.panel_5958Decode.Name = "panel_5958Decode";
            this.panel_5958Decode.Size = new System.Drawing.Size(328, 59);
            this.panel_5958Decode.TabIndex = 362;
            this.panel_5958Decode.Visible = false;
            // 
            // label_ctrlEndPoint1
            // 
            this.label_ctrlEndPoint1.AutoEllipsis = true;
            this.label_ctrlEndPoint1.Location = new System.Drawing.Point(8, 7);
            this.label_ctrlEndPoint1.Name = "label_ctrlEndPoint1";
            this.label_ctrlEndPoint1.Size = new System.Drawing.Size(132, 20);
            this.label_ctrlEndPoint1.TabIndex = 246;
            this.label_ctrlEndPoint1.Text = "余辉控制结束时刻微调:";
            this.label_ctrlEndPoint1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ctrlEndPointMax1
            // 
            this.label_ctrlEndPointMax1.AutoEllipsis = true;
            this.label_ctrlEndPointMax1.Location = new System.Drawing.Point(236, 4);
            this.label_ctrlEndPointMax1.Name = "label_ctrlEndPointMax1";
            this.label_ctrlEndPointMax1.Size = new System.Drawing.Size(48, 20);
            this.label_ctrlEndPointMax1.TabIndex = 247;
            this.label_ctrlEndPointMax1.Text = "(1~9)";
            this.label_ctrlEndPointMax1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_ctrlEndPoint1
            // 
            this.numUD_ctrlEndPoint1.Location = new System.Drawing.Point(151, 4);
            this.numUD_ctrlEndPoint1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint1.Name = "numUD_ctrlEndPoint1";
            this.numUD_ctrlEndPoint1.Size = new System.Drawing.Size(82, 21);
            this.numUD_ctrlEndPoint1.TabIndex = 245;
            this.numUD_ctrlEndPoint1.Value = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_ctrlEndPoint1.ValueChanged += new System.EventHandler(this.numUD_ctrlEndPoint1_ValueChanged);
            // 
            // label_lineCP51
            // 
            this.label_lineCP51.AutoEllipsis = true;
            this.label_lineCP51.Location = new System.Drawing.Point(10, 29);
            this.label_lineCP51.Name = "label_lineCP51";
            this.label_lineCP51.Size = new System.Drawing.Size(84, 20);
            this.label_lineCP51.TabIndex = 249;
            this.label_lineCP51.Text = "换行时刻微调:";
            this.label_lineCP51.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_lineOccation1
            // 
            this.numUD_lineOccation1.Location = new System.Drawing.Point(151, 33);
            this.numUD_lineOccation1.Maximum = new decimal(new int[] {
            9,
            0,
            0,
            0});
            this.numUD_lineOccation1.Name = "numUD_lineOccation1";
            this.numUD_lineOccation1.Size = new System.Drawing.Size(82, 21);
            this.numUD_lineOccation1.TabIndex = 248;
            this.numUD_lineOccation1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numUD_lineOccation1.ValueChanged += new System.EventHandler(this.numUD_lineOccation1_ValueChanged);
            // 
            // label_lineCPCount501
            // 
            this.label_lineCPCount501.AutoEllipsis = true;
            this.label_lineCPCount501.Location = new System.Drawing.Point(238, 33);
            this.label_lineCPCount501.Name = "label_lineCPCount501";
            this.label_lineCPCount501.Size = new System.Drawing.Size(46, 20);
            this.label_lineCPCount501.TabIndex = 250;
            this.label_lineCPCount501.Text = "(0~9)";
            this.label_lineCPCount501.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationEnhanced
            // 
            this.label_ShadowEliminationEnhanced.AutoEllipsis = true;
            this.label_ShadowEliminationEnhanced.Location = new System.Drawing.Point(9, 11);
            this.label_ShadowEliminationEnhanced.Name = "label_ShadowEliminationEnhanced";
            this.label_ShadowEliminationEnhanced.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationEnhanced.TabIndex = 238;
            this.label_ShadowEliminationEnhanced.Text = "消影增强:";
            this.label_ShadowEliminationEnhanced.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // checkBox_ShadowEliminationEnhancedEnable
            // 
            this.checkBox_ShadowEliminationEnhancedEnable.AutoSize = true;
            this.checkBox_ShadowEliminationEnhancedEnable.Location = new System.Drawing.Point(154, 11);
            this.checkBox_ShadowEliminationEnhancedEnable.Name = "checkBox_ShadowEliminationEnhancedEnable";
            this.checkBox_ShadowEliminationEnhancedEnable.Size = new System.Drawing.Size(48, 16);
            this.checkBox_ShadowEliminationEnhancedEnable.TabIndex = 240;
            this.checkBox_ShadowEliminationEnhancedEnable.Text = "开启";
            this.checkBox_ShadowEliminationEnhancedEnable.UseVisualStyleBackColor = true;
            this.checkBox_ShadowEliminationEnhancedEnable.CheckedChanged += new System.EventHandler(this.cB_ShadowEliminationEnhancedEnable_CheckedChanged);
            // 
            // numUD_ShadowEliminationPotentialLevel
            // 
            this.numUD_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(153, 37);
            this.numUD_ShadowEliminationPotentialLevel.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numUD_ShadowEliminationPotentialLevel.Name = "numUD_ShadowEliminationPotentialLevel";
            this.numUD_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(82, 21);
            this.numUD_ShadowEliminationPotentialLevel.TabIndex = 239;
            this.numUD_ShadowEliminationPotentialLevel.ValueChanged += new System.EventHandler(this.numUD_ShadowEliminationPotentialLevel_ValueChanged);
            // 
            // panel_Decode2019
            // 
            this.panel_Decode2019.Controls.Add(this.checkBox_ShadowEliminationEnhancedEnable);
            this.panel_Decode2019.Controls.Add(this.numUD_ShadowEliminationPotentialLevel);
            this.panel_Decode2019.Controls.Add(this.label_ShadowEliminationPotentialLevel);
            this.panel_Decode2019.Controls.Add(this.label_ShadowEliminationEnhanced);
            this.panel_Decode2019.Location = new System.Drawing.Point(9, 331);
            this.panel_Decode2019.Name = "panel_Decode2019";
            this.panel_Decode2019.Size = new System.Drawing.Size(328, 64);
            this.panel_Decode2019.TabIndex = 358;
            this.panel_Decode2019.Visible = false;
            // 
            // label_ShadowEliminationPotentialLevel
            // 
            this.label_ShadowEliminationPotentialLevel.AutoEllipsis = true;
            this.label_ShadowEliminationPotentialLevel.Location = new System.Drawing.Point(7, 38);
            this.label_ShadowEliminationPotentialLevel.Name = "label_ShadowEliminationPotentialLevel";
            this.label_ShadowEliminationPotentialLevel.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationPotentialLevel.TabIndex = 237;
            this.label_ShadowEliminationPotentialLevel.Text = "消影电位等级:";
            this.label_ShadowEliminationPotentialLevel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_TDelayNum
            // 
            this.label_TDelayNum.AutoSize = true;
            this.label_TDelayNum.Location = new System.Drawing.Point(247, 244);
            this.label_TDelayNum.Name = "label_TDelayNum";
            this.label_TDelayNum.Size = new System.Drawing.Size(35, 12);
            this.label_TDelayNum.TabIndex = 369;
            this.label_TDelayNum.Text = "(1~9)";
            this.label_TDelayNum.Visible = false;
            // 
            // label_TDelay
            // 
            this.label_TDelay.AutoEllipsis = true;
            this.label_TDelay.Location = new System.Drawing.Point(14, 244);
            this.label_TDelay.Name = "label_TDelay";
            this.label_TDelay.Size = new System.Drawing.Size(83, 12);
            this.label_TDelay.TabIndex = 368;
            this.label_TDelay.Text = "换行时刻微调:";
            this.label_TDelay.Visible = false;
            // 
            // numUD_EliminatePotential
            // 
            this.numUD_EliminatePotential.Location = new System.Drawing.Point(153, 30);
            this.numUD_EliminatePotential.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_EliminatePotential.Name = "numUD_EliminatePotential";
            this.numUD_EliminatePotential.Size = new System.Drawing.Size(82, 21);
            this.numUD_EliminatePotential.TabIndex = 245;
            this.numUD_EliminatePotential.ValueChanged += new System.EventHandler(this.numUD_EliminatePotential_ValueChanged);
            // 
            // label_EliminatePotential
            // 
            this.label_EliminatePotential.Location = new System.Drawing.Point(5, 30);
            this.label_EliminatePotential.Name = "label_EliminatePotential";
            this.label_EliminatePotential.Size = new System.Drawing.Size(69, 20);
            this.label_EliminatePotential.TabIndex = 244;
            this.label_EliminatePotential.Text = "消影电位";
            this.label_EliminatePotential.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numUD_EliminateMode
            // 
            this.numUD_EliminateMode.Location = new System.Drawing.Point(153, 3);
            this.numUD_EliminateMode.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numUD_EliminateMode.Name = "numUD_EliminateMode";
            this.numUD_EliminateMode.Size = new System.Drawing.Size(82, 21);
            this.numUD_EliminateMode.TabIndex = 243;
            this.numUD_EliminateMode.ValueChanged += new System.EventHandler(this.numUD_EliminateMode_ValueChanged);
            // 
            // label_EliminateMode
            // 
            this.label_EliminateMode.Location = new System.Drawing.Point(7, 5);
            this.label_EliminateMode.Name = "label_EliminateMode";
            this.label_EliminateMode.Size = new System.Drawing.Size(80, 20);
            this.label_EliminateMode.TabIndex = 242;
            this.label_EliminateMode.Text = "消影模式";
            this.label_EliminateMode.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel_Decode2012
            // 
            this.panel_Decode2012.Controls.Add(this.numUD_EliminatePotential);
            this.panel_Decode2012.Controls.Add(this.label_EliminatePotential);
            this.panel_Decode2012.Controls.Add(this.numUD_EliminateMode);
            this.panel_Decode2012.Controls.Add(this.label_EliminateMode);
            this.panel_Decode2012.Location = new System.Drawing.Point(7, 270);
            this.panel_Decode2012.Name = "panel_Decode2012";
            this.panel_Decode2012.Size = new System.Drawing.Size(328, 56);
            this.panel_Decode2012.TabIndex = 364;
            this.panel_Decode2012.Visible = false;
            // 
            // cb_EliminationMode
            // 
            this.cb_EliminationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_EliminationMode.FormattingEnabled = true;
            this.cb_EliminationMode.Location = new System.Drawing.Point(158, 214);
            this.cb_EliminationMode.Name = "cb_EliminationMode";
            this.cb_EliminationMode.Size = new System.Drawing.Size(82, 20);
            this.cb_EliminationMode.TabIndex = 365;
            this.cb_EliminationMode.Visible = false;
            this.cb_EliminationMode.SelectedIndexChanged += new System.EventHandler(this.cb_EliminationMode_SelectedIndexChanged);
            // 
            // UC_Capability_ChipDP3246Common
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.label_EliminationMode);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_RowDecoding);
            this.Controls.Add(this.numUD_TDelayNum);
            this.Controls.Add(this.groupBox_DataClock);
            this.Controls.Add(this.panel_9739Decode);
            this.Controls.Add(this.panel_5958Decode);
            this.Controls.Add(this.panel_Decode2019);
            this.Controls.Add(this.label_TDelayNum);
            this.Controls.Add(this.label_TDelay);
            this.Controls.Add(this.panel_Decode2012);
            this.Controls.Add(this.cb_EliminationMode);
            this.Name = "UC_Capability_ChipDP3246Common";
            this.Size = new System.Drawing.Size(683, 427);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_lowGrayCompensation)).EndInit();
            this.groupBox_RowDecoding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_TDelayNum)).EndInit();
            this.groupBox_DataClock.ResumeLayout(false);
            this.panel_9739Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_LineBlankVoltage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_StartScan1)).EndInit();
            this.panel_5958Decode.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ctrlEndPoint1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_lineOccation1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_ShadowEliminationPotentialLevel)).EndInit();
            this.panel_Decode2019.ResumeLayout(false);
            this.panel_Decode2019.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminatePotential)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numUD_EliminateMode)).EndInit();
            this.panel_Decode2012.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Explicit interface implementation that reads and writes the base class's IsUseDSignal,
        /// so both access paths share one value.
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

        /// <summary>
        /// 使用一个类对应灰度模式，灰度显示。
        /// </summary>
        private class GrayRealizeDisplay
        {
            /// <summary>
            /// Item type for the gray realize combo. It pairs a realize mode with the text shown
            /// through DisplayMember.
            /// </summary>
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
            /// Equality looks only at the realize mode, so two items with the same mode but
            /// different display names are equal. An argument that is not a GrayRealizeDisplay,
            /// including null, is not equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is GrayRealizeDisplay))
                {
                    return false;
                }
                GrayRealizeDisplay realizeDisplay = (GrayRealizeDisplay)obj;
                if (realizeDisplay.GrayRealizeType == GrayRealizeType)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public override int GetHashCode()
            {
                return base.GetHashCode();
            }
        }
    }
}
