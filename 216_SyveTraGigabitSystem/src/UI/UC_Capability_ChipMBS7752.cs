/*
 * A WinForms user control, exported through MEF as a UC_Capability_Base, that edits MBS7752 chip
 * settings on a scan board: data clock frequency, phase and duty, the grayscale clock multiplier M
 * and divider DIV, sub-fields, gray depth and enhancement, and two Tnum timing counts. Assigning
 * ScanBdProperty or SenderProperty runs UpdateParameters once both are present. UpdateParameters
 * fills the option lists, pushes stored values into the controls, then calls UpdateCapability to
 * recompute the read-only figures and validity flags and raise CapValueChanged. Control change
 * handlers write values back through the Save* methods and recompute. Chip-specific values live in
 * the ChipMBS7752RGBVExtendProperty held in ScanBdProperty.ChipPropey, and the _bInitControl flag
 * makes several savers skip while code is filling controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.Log;
using SyveTra.GigabitSystem.UI.NewChip;

using SyveTra.GigabitSystem.ChipDataClass;

using SyveTra.GigabitSystem.ProtocolEnum;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// MBS7752芯片子能力容器
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(NewChip.UC_Capability_Base))]
    public class UC_Capability_ChipMBS7752 : NewChip.UC_Capability_Base, NewChip.ICapabilityUserControl
    {
        #region 成员

        /// <summary>
        /// Tooltip for pictureBox_refresh. The constructor creates it with ShowAlways, and
        /// ShowtoolTipRefresh replaces its text on each click.
        /// </summary>
        ToolTip toolTip_refresh;
        /// <summary>
        /// 芯片类属性
        /// </summary>
        private ChipMBS7752Info _chipInfo = null;

        /// <summary>
        /// Static, so every instance of this control shares it. It maps each distinct one-decimal
        /// frequency string in comboBox_ShiftClock back to the unit cycle that produced it. Each
        /// InitClockControl call clears and rebuilds it. UpdateShiftClock and SaveShiftClock search
        /// it in both directions.
        /// </summary>
        private static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();

        private bool _bInitControl = false;
        /// <summary>
        /// 控制器属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;

        #endregion

        #region Public 属性
        /// <summary>
        /// 指示当前UserControl是否为从文件加载的
        /// </summary>
        public bool IsLoadingFromFile { get; set; }

        /// <summary>
        /// The setter runs side effects in a fixed order. First it makes sure ChipPropey holds an
        /// extension object, then it hands the same instance to the decode child, and then it
        /// refreshes the whole panel.
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get { return _scanBdProperty; }
            set
            {
                _scanBdProperty = value;
                // Without this default, the later `as ChipMBS7752RGBVExtendProperty` casts in
                // UpdateM and the Save* methods would have nothing to read or write.
                if (_scanBdProperty.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipMBS7752RGBVExtendProperty();              
                }
                // The decode child must hold this instance before UpdateParameters reaches
                // uC_CapabilityDecode1.UpdateParameters.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;

                UpdateParameters();
                UpdateCapability();
            }
        }
        /// <summary>
        /// Read only by UpdateShiftClock, and only when the stored unit cycle has no entry in the
        /// frequency table. Its Clock divided by the unit cycle becomes the displayed text.
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { get; set; }


        private SenderProperty _senderProperty = null;
        /// <summary>
        /// FieldRate from this object feeds the capability update and the refresh-rate readout.
        /// Assigning it re-runs the full refresh, which does nothing until ScanBdProperty is also
        /// set.
        /// </summary>
        public SenderProperty SenderProperty
        {
            get { return _senderProperty; }
            set
            {
                _senderProperty = value;
                UpdateParameters();
                UpdateCapability();
            }
        }
        /// <summary>
        /// 指示能力集参数是否全校验成功
        /// </summary>
        public new bool IsParametersValidate
        {
            // True only when every flag this control recorded through IsAllParasValid passes and
            // the decode child reports valid as well.
            get { return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate; }
        }

        /// <summary>
        /// The capability object inside _chipInfo. UpdateCapability refreshes it with the current
        /// scan board property and field rate, so read it after a refresh.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        #endregion

        #region 公开事件
        /// <summary>
        /// 将参数值广播出去
        /// </summary>
        public event EventHandler CapValueChanged = null;
        #endregion

        #region 构造析构函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipMBS7752()
        {
            // Builds the child controls. It must run before the tooltip setup and before any call
            // that touches uC_CapabilityDecode1.
            InitializeComponent();
            toolTip_refresh = new ToolTip();
            toolTip_refresh.ShowAlways = true;

            this.ChipType = new ChipType(409, false);

            _chipInfo = new ChipMBS7752Info();

            // The decode child is given the base class's language tables, so its captions follow
            // the same language as this panel.
            uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);

            // The decode child learns from the chip info whether the chip is a PWM chip before any
            // parameters are pushed to it.
            uC_CapabilityDecode1.IsPWMChip = _chipInfo.IsPWMChip;

            //解码偏移发生改变
            uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;

            this.DoubleBuffered = true;
        }

        /// <summary>
        /// Callback from the decode child. It only recomputes the derived readouts, because a
        /// decode offset change does not touch any of this control's own inputs.
        /// </summary>
        void OnDecodeValueChanged()
        {
            UpdateCapability();
        }
        #endregion

        #region 公开函数
        /// <summary>
        /// 更新UI上控件的约束条件和取值范围
        /// </summary>
        public void UpdateParameters()
        {
            // Both properties are needed, since the lists depend on DclkUnitCycle and the readouts
            // depend on FieldRate. Until both are assigned, this does nothing.
            if (_scanBdProperty == null || _senderProperty == null)
            {
                return;
            }

            // The lists must be built before the Update* calls select within them.
            // UpdateShiftClock searches the table that InitClockControl rebuilds, and the phase
            // list length comes from DclkUnitCycle.
            InitClockControl();
            InitPhaseControl();
            InitMControl();
            InitAndUpdatePartNumPerRef();
            InitGrayDepth();

            // These push stored values into the controls. Where a stored value is not offered,
            // most of them fall back to the first entry and record an invalid flag.
            UpdateShiftClock();
            UpdatePhaseControl();
            UpdateDutyControl();
            UpdateM();
            UpdateDIV();
            UpdateGrayDepth();
            UpdateGrayEnhacendMode();
            UpdateGradualTransitionOptimizationTimeTNum();
            UpdateShadowEliminationTimeTNum();

            //解码依赖其他能力集公共属性，所以在其之后刷新解码            
            uC_CapabilityDecode1.UpdateParameters();

            // Runs after the decode child so that its changes are included in the final readouts
            // and the CapValueChanged broadcast.
            UpdateCapability();
        }
        /// <summary>
        /// 更新只有能力集返回结果才可确定的能力集参数
        /// </summary>
        public void UpdateCapability()
        {
            if (_scanBdProperty == null || _senderProperty == null)
            {
                return;
            }

            // If ChipPropey is not the MBS7752 extension type, a fresh default instance is used
            // for the arithmetic only. Nothing is written back to the scan board property.
            ChipMBS7752RGBVExtendProperty extendProp = new ChipMBS7752RGBVExtendProperty();
            ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;
            if (tmpExtendProp != null)
            {
                extendProp = tmpExtendProp;
            }

            // The capability object is refreshed first because BrightEfficiency, read below, comes
            // from it.
            _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

            // Turns the stored M index into its multiplier: 0→12, 1→14, 2→16, 3→18, 4→20. Any
            // index above 4 is treated as 12.
            int M = 2 * (6 + extendProp.M);
            if (extendProp.M > 4)
            {
                M = 2 * 6;
            }

            // The GCLK readout is 125 divided by twice the unit cycle, times the multiplier,
            // divided by DIV. Example: unit cycle 4, M index 2 (16) and DIV 2 give 125/8 = 15.625,
            // then ×16 = 250, then ÷2 = 125, shown as "125.0".
            float gclkFreq = 125f / (2 * _scanBdProperty.DclkUnitCycle) * M / extendProp.DIV;

            textBox_GclkFreq.Text = gclkFreq.ToString("f1");

            // Refresh readout = RefNumPerVs × FieldRate. For example, 16 × 60 gives "960".
            textBox_RefreshRate.Text = (_scanBdProperty.RefNumPerVs * _senderProperty.FieldRate).ToString();

            float tmpBrightEcyValue = 0;
            // A negative efficiency is shown as 0.00% instead of a negative percentage.
            if (_chipInfo.ScanBdCap.BrightEfficiency >= 0)
            {
                tmpBrightEcyValue = _chipInfo.ScanBdCap.BrightEfficiency;
            }
            else
            {
                tmpBrightEcyValue = 0;
            }

            // The fraction is shown as a percentage with two decimals. For example, 0.8734 becomes
            // "87.34%".
            label_BrightEcyValue.Text = (tmpBrightEcyValue * 100).ToString("f2") + "%";

            // Because negatives were already clamped to 0, in practice this flags only values
            // above 100%.
            if ((tmpBrightEcyValue * 100) > 100.0f || (tmpBrightEcyValue * 100) < 0.0f)
            {
                SetParametesValid(SBCapNameType.BrightEfficiency, label_BrightEcyValue, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.BrightEfficiency, label_BrightEcyValue, true);
            }

            // Converts each Tnum count to nanoseconds as 1000 × Tnum / gclkFreq. For example, Tnum
            // 100 at 125.0 gives "(800.00ns)". UpdateAllContrlsValid applies its 600 ns threshold
            // to this same expression.
            this.label_ShadowEliminationTimeUnit.Text = "(" + (1000 * extendProp.ShadowEliminationTimeTNum / gclkFreq).ToString("f2") + "ns)";
            this.label_GradualTransitionOptimizationUnit.Text = "(" + (1000 * extendProp.GradualTransitionOptimizationTimeTNum / gclkFreq).ToString("f2") + "ns)";

            // Runs after the savers may have changed the checkbox or the gray depth, so the
            // read-only gray-level box matches them.
            Update18BitUI();

            UpdateAllContrlsValid(extendProp, gclkFreq);

            //用以通知UC在UpdateCapability之后刷新自身参数信息
            if (CapValueChanged != null)
                CapValueChanged(this, new EventArgs());
        }
        /// <summary>
        /// 保存界面上选定的参数项
        /// </summary>
        public void SaveParameter()
        {                       
            // Writes every control's current value into the properties. SaveShiftClock comes first
            // because it rebuilds the phase list and sets DclkPhase, which SavePhase then rereads.
            // SaveM then recomputes DclkM from the selected multiplier, overriding the value
            // SaveShiftClock derived from the stored M.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();
            SaveM();
            SaveDIV();
            SavePatrNumPerRef();
            SaveGrayDepth();
            SaveGrayEhanced();            
            SaveGradualTransitionOptimizationTimeTNum();
            SaveShadowEliminationTimeTNum();

            // The decode child saves last, after the shared clock and sub-field values it depends
            // on.
            uC_CapabilityDecode1.SaveParameter();
        }
        /// <summary>
        /// 发生实际灰度排布图的变化的时候，更新UI显示
        /// </summary>
        public override void Update18BitUI()
        {
            if (_scanBdProperty == null)
                return;
            // With the 18-bit model or gray enhancement active, a read-only text box replaces the
            // depth combo. It shows the scan-board GrayDepth plus 2 when the 18-bit model is on,
            // capped at 16. For example, depth 15 gives 17, which is shown as 16.
            if (_scanBdProperty.Enable18BitModel || this.checkBox_GrayEhanced.Checked)
            {
                this.textBox_GrayLevel.Visible = true;
                this.comboBox_GrayDepth.Visible = false;

                int tmpValue = _scanBdProperty.Enable18BitModel ? 2 : 0;
                this.textBox_GrayLevel.Text = (_scanBdProperty.GrayDepth + tmpValue > 16 ? 16 : _scanBdProperty.GrayDepth + tmpValue).ToString();
            }
            else
            {
                // Neither mode is active, so the editable combo is shown again and the text box
                // keeps its last text.
                this.textBox_GrayLevel.Visible = false;
                this.comboBox_GrayDepth.Visible = true;
                return;
            }
        }

        #endregion

        #region 私有函数
        /// <summary>
        /// 初始化Dclk频率控件内容,直接根据芯片牵引得到
        /// </summary>
        private void InitClockControl()
        {
            // Walks divisors from 64 down to 4, so the list runs from the slowest to the fastest
            // frequency. Each frequency is 125/(2i) rounded to one decimal, and i = 4 gives
            // "15.6". If two divisors round to the same text, only the first (larger) one is kept.
            // For example, i = 64, 63 and 62 all round to "1.0", so only 64 is kept.
            byte divMin = 4;
            byte divMax = 64;

            this.comboBox_ShiftClock.Items.Clear();
            stc_ShiftClockUnitCycle.Clear();

            for (int i = divMax; i >= divMin; i--)
            {
                float tmpShiftClockValue = 125f / (2 * i);
                string strClockFreq = tmpShiftClockValue.ToString("f1");

                if (!comboBox_ShiftClock.Items.Contains(strClockFreq))
                {
                    this.comboBox_ShiftClock.Items.Add(strClockFreq);

                    ShiftClockMapTable uiTable = new ShiftClockMapTable();
                    uiTable.Value = (byte)i;
                    // UIValue is parsed from the rounded text, not the exact quotient, so
                    // SaveShiftClock can compare it with float.Parse of the combo text.
                    uiTable.UIValue = float.Parse(strClockFreq);
                    stc_ShiftClockUnitCycle.Add(uiTable);
                }
            }
        }
        /// <summary>
        /// 初始化Dclk相位数据据,直接根据SDK得到的数据更新
        /// </summary>
        private void InitPhaseControl()
        {
            // One entry per phase, from 0 to DclkUnitCycle−1, so each item's index equals its
            // phase value. SaveShiftClock and SavePhase depend on that when they store
            // SelectedIndex as DclkPhase.
            this.comboBox_Phase.Items.Clear();
            for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
            {
                this.comboBox_Phase.Items.Add(i.ToString());
            }
        }
        /// <summary>
        /// 初始化M取值
        /// </summary>
        private void InitMControl()
        {
            // The multipliers are added as boxed ints in the same order as stored indices 0–4.
            // UpdateM's Contains(int) and SaveM's (int) cast only work because they are ints.
            this.comboBox_M.Items.Clear();
            this.comboBox_M.Items.Add(12);
            this.comboBox_M.Items.Add(14);
            this.comboBox_M.Items.Add(16);
            this.comboBox_M.Items.Add(18);
            this.comboBox_M.Items.Add(20);
        }
        /// <summary>
        /// 初始化并更新使用数据芯片子场数，只有控制器和芯片卡同步解码状态，但是解码不同时才需要使用自身的子场数
        /// </summary>
        private void InitAndUpdatePartNumPerRef()
        {
            // Items show "1" to "4" and carry data 0 to 3. The stored SubFields is matched against
            // the shown name, and if nothing matches, "1" is selected. Setting SelectedIndex fires
            // the change handler, and SavePatrNumPerRef does not check _bInitControl, so it writes
            // the selection straight back. A stored SubFields outside 1–4 therefore becomes 1.
            _bInitControl = true;
            this.comboBox_partNumPerRef.Items.Clear();
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("1", 0));
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("2", 1));
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("3", 2));
            this.comboBox_partNumPerRef.Items.Add(new ComboBoxDataSet("4", 3));

            this.comboBox_partNumPerRef.DisplayMember = "Name";
            this.comboBox_partNumPerRef.ValueMember = "Data";

            if (_scanBdProperty == null)
            {
                return;
            }

            int selectIndex = -1;
            for (int i = 0; i < this.comboBox_partNumPerRef.Items.Count; i++)
            {
                ComboBoxDataSet dataItem = (ComboBoxDataSet)this.comboBox_partNumPerRef.Items[i];
                if (dataItem != null && dataItem.Name == _scanBdProperty.SubFields.ToString())
                {
                    selectIndex = i;
                    break;
                }
            }

            if (selectIndex == -1)
            {
                this.comboBox_partNumPerRef.SelectedIndex = 0;
            }
            else
            {
                this.comboBox_partNumPerRef.SelectedIndex = selectIndex;
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新灰度深度
        /// </summary>
        private void InitGrayDepth()
        {
            // Resets the view to the editable combo and offers depths 13 to 16. They are boxed
            // bytes so that UpdateGrayDepth's IndexOf(byte) finds them and SaveGrayDepth's (byte)
            // unboxing succeeds.
            _bInitControl = true;

            textBox_GrayLevel.Visible = false;
            comboBox_GrayDepth.Visible = true;

            //需要加入13位的 遍历4个值就完事了
            comboBox_GrayDepth.Items.Clear();
            comboBox_GrayDepth.Items.Add((byte)13);
            comboBox_GrayDepth.Items.Add((byte)14);
            comboBox_GrayDepth.Items.Add((byte)15);
            comboBox_GrayDepth.Items.Add((byte)16);

            _bInitControl = false;
        }

        /// <summary>
        /// 更新移位时钟，优先选择和秒速同步
        /// </summary>
        private void UpdateShiftClock()
        {
            // Selects the entry whose unit cycle equals the stored DclkUnitCycle. A unit cycle
            // removed as a rounding duplicate, such as 63, has no entry. It then takes the
            // ClkAndPhase fallback and is flagged invalid.
            _bInitControl = true;
            bool bFind = false;
            for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
            {
                if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                {
                    this.comboBox_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                    bFind = true;
                    break;
                }
            }
            if (!bFind)
            {
                // Fallback text is ClkAndPhase.Clock divided by the unit cycle, to one decimal.
                float fTmpValue = (ClkAndPhase.Clock * 1.0f) / (_scanBdProperty.DclkUnitCycle * 1.0f);
                this.comboBox_ShiftClock.Text = fTmpValue.ToString("f1");
                SetParametesValid(SBCapNameType.Dclk, this.comboBox_ShiftClock, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.Dclk, this.comboBox_ShiftClock, true);
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新移相控制,移相具有继承性，直接根据DclkUnitCycle的值更新
        /// </summary>
        private void UpdatePhaseControl()
        {
            // A phase is valid only below the unit cycle. With unit cycle 4, phases 0–3 pass and 4
            // is flagged.
            _bInitControl = true;
            this.comboBox_Phase.Text = _scanBdProperty.DclkPhase.ToString();
            if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)
            {
                SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.Phase, this.comboBox_Phase, true);
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新占空比,先更新UI显示，然后再更新对应的属性
        /// </summary>
        private void UpdateDutyControl()
        {
            // Valid duty is 25 to 75 inclusive, the same range the (25~75) % caption shows. Values
            // outside it are still displayed, just flagged.
            _bInitControl = true;
            int iDclkHighRatio = _scanBdProperty.DclkHighRatio;
            this.comboBox_Occupy.Text = iDclkHighRatio.ToString();
            if (iDclkHighRatio > 75 || iDclkHighRatio < 25)
            {
                SetParametesValid(SBCapNameType.Duty, this.comboBox_Occupy, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.Duty, this.comboBox_Occupy, true);
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新M
        /// </summary>
        private void UpdateM()
        {
            // Maps the stored index to its multiplier. For example, index 3 gives 18. If the index
            // is above 4, no entry matches and 12 is selected. SaveM then runs from the change
            // event without an init guard and stores index 0.
            ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;
            byte M = tmpExtendProp.M;
            int MapVal = 2 * (6 + M);
            if (this.comboBox_M.Items.Contains(MapVal))
            {
                this.comboBox_M.SelectedItem = MapVal;
            }
            else
            {
                this.comboBox_M.SelectedIndex = 0;
            }
        }
        /// <summary>
        /// 更新DIV
        /// </summary>
        private void UpdateDIV()
        {
            // The stored DIV goes to the base helper SetNumericUpDownControlValue. The designer
            // limits the control to 1–4.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            {
                return;
            }

            ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;

            byte div = tmpExtendProp.DIV;

            SetNumericUpDownControlValue(numericUpDown_DIV, div);
        }
        /// <summary>
        /// 根据灰度单基色值转换成对应的灰度深度，并将UI上下拉框的内容定位到对应值
        /// </summary>
        private void UpdateGrayDepth()
        {
            // Selects the stored extension GrayDepth. A depth outside 13–16 selects 13. The change
            // event's SaveGrayDepth returns because the flag is set, and both the success and the
            // exception path clear the flag.
            _bInitControl = true;
            if (_scanBdProperty != null && _scanBdProperty.ChipPropey != null)
            {
                try
                {
                    ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;

                    byte tmpGrayBaseColor = tmpExtendProp.GrayDepth;
                    int selectIndex = comboBox_GrayDepth.Items.IndexOf(tmpGrayBaseColor);
                    if (selectIndex != -1)
                    {
                        comboBox_GrayDepth.SelectedIndex = selectIndex;
                    }
                    else
                    {
                        comboBox_GrayDepth.SelectedIndex = 0;
                    }
                    _bInitControl = false;
                }
                catch (Exception ex)
                {
                    _bInitControl = false;

                    SystemLogCtrl.Error("灰度级数更新异常 >> " + ex.Message);
                }
            }
        }

        /// <summary>
        /// Loads the stored enhancement flag into the checkbox and applies its effects through
        /// SaveGrayEhanced. If the check state changes, the checkbox handler runs SaveGrayEhanced
        /// as well. Each run derives the scan-board depth from the extension GrayDepth, so running
        /// it twice gives the same result.
        /// </summary>
        private void UpdateGrayEnhacendMode()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            {
                return;
            }

            ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;

            checkBox_GrayEhanced.Checked = tmpExtendProp.IsGrayEnhncedMode;

            SaveGrayEhanced();
        }

        /// <summary>
        /// 渐变过渡优化时间Tnum
        /// </summary>
        private void UpdateGradualTransitionOptimizationTimeTNum()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            {
                return;
            }

            ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;
            
            // The count is passed to the base helper. The designer range for this control is 16 to
            // 1039.
            int gradualTransitionOptimizationTimeTNum = tmpExtendProp.GradualTransitionOptimizationTimeTNum;

            SetNumericUpDownControlValue(numericUpDown_GradualTransitionOptimizationTimeTNum,
                gradualTransitionOptimizationTimeTNum);
        }

        /// <summary>
        /// 消影时间Tnum
        /// </summary>
        private void UpdateShadowEliminationTimeTNum()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            {
                return;
            }

            ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;

            int shadowEliminationTimeTNum = tmpExtendProp.ShadowEliminationTimeTNum;

            // The designer range for this control is 16 to 271.
            SetNumericUpDownControlValue(numericUpDown_ShadowEliminationTimeTNum, shadowEliminationTimeTNum);
        }

        /// <summary>
        /// 保存Dclk频率内容
        /// </summary>
        private void SaveShiftClock()
        {
            // Skipped while controls are being filled. It also needs a selected frequency.
            if (_bInitControl)
            {
                return;
            }

            try
            {
                if (this.comboBox_ShiftClock.SelectedIndex == -1 || _scanBdProperty == null)
                {
                    return;
                }

                float iTmpUIClockValue = float.Parse(this.comboBox_ShiftClock.Text);

                ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;

                //dclk1
                if (iTmpUIClockValue > 15.0f)
                {
                    tmpExtendProp.Dclk1 = true;
                }
                else
                {
                    tmpExtendProp.Dclk1 = false;
                }

                //dclk2
                if (iTmpUIClockValue == 5.0f)
                {
                    tmpExtendProp.Dclk2 = 0;
                }
                else if (iTmpUIClockValue > 5.0f && iTmpUIClockValue <= 10.0f)
                {
                    tmpExtendProp.Dclk2 = 1;
                }
                else if (iTmpUIClockValue > 10.0f && iTmpUIClockValue <= 20.0f)
                {
                    tmpExtendProp.Dclk2 = 2;
                }
                else
                {
                    tmpExtendProp.Dclk2 = 3;
                }

                // Reverse lookup from the displayed frequency to its unit cycle. If no entry
                // matches, DclkUnitCycle keeps its old value.
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].UIValue == iTmpUIClockValue)
                    {
                        _scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[i].Value;
                        break;
                    }
                }

                // Despite the name, this holds the multiplier from the stored M index. DclkM is
                // set when frequency × multiplier exceeds 250. For example, 15.6 × 16 = 249.6
                // gives false and 15.6 × 18 = 280.8 gives true.
                float GclkFreq = 2 * (6 + tmpExtendProp.M);

                if ((iTmpUIClockValue * GclkFreq <= 1000.0f / 4.0f))
                {
                    tmpExtendProp.DclkM = false;
                }
                else
                {
                    tmpExtendProp.DclkM = true;
                }

                // The phase list is rebuilt for the new unit cycle. The old index is kept if it
                // still fits, otherwise the last phase is chosen. For example, old index 5 with a
                // new unit cycle of 4 selects 3. Setting SelectedIndex also fires SavePhase.
                int iTempIndex = comboBox_Phase.SelectedIndex;

                InitPhaseControl();
                if (iTempIndex < 0 || iTempIndex >= this._scanBdProperty.DclkUnitCycle)
                {
                    this.comboBox_Phase.SelectedIndex = this.comboBox_Phase.Items.Count - 1;
                }
                else
                {
                    this.comboBox_Phase.SelectedIndex = iTempIndex;
                }
                _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
                SetParametesValid(SBCapNameType.Dclk, this.comboBox_ShiftClock, true);
            }
            catch (Exception ex)
            {
                // Any failure, such as a parse error or a missing extension object, flags the
                // clock as invalid. The properties keep whatever was written before the failure.
                SetParametesValid(SBCapNameType.Dclk, this.comboBox_ShiftClock, false);

                SystemLogCtrl.Error("Dclk频率保存异常 >> " + ex.Message);
            }
        }
        /// <summary>
        /// 保存占空比
        /// </summary>
        private void SaveOccupy()
        {
            // Skipped while controls are being filled. The duty combo is editable, so its text is
            // parsed rather than taken from a list item.
            if (_bInitControl)
            {
                return;
            }

            try
            {
                float fTempExcute;
                if (float.TryParse(this.comboBox_Occupy.Text, out fTempExcute))
                {
                    if (fTempExcute > 75.0f ||
                        fTempExcute < 25.0f)
                    {
                        // An out-of-range duty is stored as 75 and the control is flagged invalid.
                        fTempExcute = 75.0f;

                        SetParametesValid(SBCapNameType.Duty, this.comboBox_Occupy, false);
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.Duty, this.comboBox_Occupy, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.Duty, this.comboBox_Occupy, false);
                    return;
                }
                if (_scanBdProperty != null)
                {
                    // Any fraction is truncated when the ratio is stored, so 50.7 is stored as 50.
                    _scanBdProperty.DclkHighRatio = (byte)fTempExcute;

                    // DclkHigh is duty × unit cycle / 100, rounded by Convert.ToByte to the
                    // nearest value (ties to even) and capped at unit cycle − 1. For example, 75%
                    // of 2 is 1.5, which rounds to 2 and is then capped to 1.
                    byte tmpDclkHigh = (System.Convert.ToByte(fTempExcute * _scanBdProperty.DclkUnitCycle / 100.0f));
                    tmpDclkHigh = (byte)Math.Min(tmpDclkHigh, _scanBdProperty.DclkUnitCycle - 1);
                    _scanBdProperty.DclkHigh = tmpDclkHigh;
                }
            }
            catch (Exception ex)
            {
                SystemLogCtrl.Error("Dclk占空比保存异常 >> " + ex.Message);
            }
        }

        /// <summary>
        /// 保存
        /// </summary>
        private void SavePhase()
        {
            if (_bInitControl || _scanBdProperty == null)
            {
                return;
            }

            // Valid because each phase item's index equals its value.
            _scanBdProperty.DclkPhase = (byte)this.comboBox_Phase.SelectedIndex;
        }

        /// <summary>
        /// Has no _bInitControl guard, so it also runs when UpdateM changes the selection.
        /// </summary>
        private void SaveM()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || comboBox_M == null)
            {
                return;
            }

            // Stored as the index when the combo has no selection.
            int M = 1;

            if (this.comboBox_M.SelectedIndex != -1)
            {
                float iTmpUIClockValue = float.Parse(this.comboBox_ShiftClock.Text);

                float mValutTemp = 12;
                // Converts the selected multiplier back to its index (12→0 … 20→4). It also
                // recomputes DclkM from the current clock text with the same 250 limit used in
                // SaveShiftClock.
                switch ((int)this.comboBox_M.SelectedItem)
                {
                    case 12:
                        M = 0;
                        mValutTemp = 12;
                        break;
                    case 14:
                        M = 1;
                        mValutTemp = 14;
                        break;
                    case 16:
                        M = 2;
                        mValutTemp = 16;
                        break;
                    case 18:
                        M = 3;
                        mValutTemp = 18;
                        break;
                    case 20:
                        M = 4;
                        mValutTemp = 20;
                        break;
                }

                ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;

                if ((iTmpUIClockValue * mValutTemp) <= 1000.0f / 4.0f)
                {
                    tmpExtendProp.DclkM = false;
                }
                else
                {
                    tmpExtendProp.DclkM = true;
                }
            }

            ChipMBS7752RGBVExtendProperty tmpExtendProp2 = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;
            tmpExtendProp2.M = (byte)M;
        }

        /// <summary>
        /// Writes DIV and then gates the enhancement checkbox. It tests the scan-board GrayDepth,
        /// which may already include the +1 from enhancement. SaveGrayDepth tests the extension
        /// depth instead. Disabling here leaves the check state as it is.
        /// </summary>
        private void SaveDIV()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            {
                return;
            }

            ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;

            tmpExtendProp.DIV = (byte)numericUpDown_DIV.Value;

            int div = tmpExtendProp.DIV;

            int grayDepth = _scanBdProperty.GrayDepth;

            if (grayDepth == 16 || div == 3)
            {
                checkBox_GrayEhanced.Enabled = false;
            }
            else
            {
                checkBox_GrayEhanced.Enabled = true;

                checkBox_GrayEhanced.Checked = tmpExtendProp.IsGrayEnhncedMode;
            }

        }


        /// <summary>
        /// 保存使用数据芯片，灰度时钟的数量，改变灰度时钟频率必须先保存该参数，否则可能会误差很多
        /// </summary>
        private void SavePatrNumPerRef()
        {
            // SubFields keeps the shown count (1–4), while the extension SubField is zero-based
            // (0–3). With no selection they are 1 and 0.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            {
                return;
            }

            int iTemp = 1;
            if (this.comboBox_partNumPerRef.SelectedIndex != -1)
            {
                ComboBoxDataSet dataItem = (ComboBoxDataSet)this.comboBox_partNumPerRef.SelectedItem;
                if (dataItem != null)
                {
                    iTemp = Convert.ToInt32(dataItem.Name);
                }
            }
            _scanBdProperty.SubFields = (byte)iTemp;

            ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;
            tmpExtendProp.SubField = (byte)(iTemp - 1);           


        }
        /// <summary>
        /// 保存灰度深度
        /// </summary>
        private void SaveGrayDepth()
        {
            // Skipped during filling or when the list is empty.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null ||
                comboBox_GrayDepth.Items == null || comboBox_GrayDepth.Items.Count == 0 || _bInitControl)
            {
                return;
            }
            if (this.comboBox_GrayDepth.SelectedIndex != -1)
            {
                byte tmpGrayBaseColor = (byte)this.comboBox_GrayDepth.SelectedItem;
                // Both the scan-board and the extension depth take the chosen base value.
                // SaveGrayEhanced may later raise the scan-board copy by one.
                _scanBdProperty.GrayDepth = tmpGrayBaseColor;

                ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;

                tmpExtendProp.GrayDepth = tmpGrayBaseColor;
                int div = tmpExtendProp.DIV;
                // Depth 16 or DIV 3 disables enhancement and unchecks it. The CheckedChanged
                // handler then stores the cleared flag. In every other case the box is re-enabled
                // and shows the stored flag.
                if (tmpGrayBaseColor == 16 || div == 3)
                {
                    checkBox_GrayEhanced.Enabled = false;
                    checkBox_GrayEhanced.Checked = false;
                }
                else
                {
                    checkBox_GrayEhanced.Enabled = true;

                    checkBox_GrayEhanced.Checked = tmpExtendProp.IsGrayEnhncedMode;
                }

            }
        }

        /// <summary>
        /// Stores the checkbox state as the enhancement flag. The scan-board GrayDepth is then
        /// derived from the extension depth: one higher when enhancement is on and the depth is
        /// below 16, otherwise equal. For example, base 14 with enhancement shows "15" in the text
        /// box.
        /// </summary>
        private void SaveGrayEhanced()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
            {
                return;
            }

            ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;

            tmpExtendProp.IsGrayEnhncedMode = checkBox_GrayEhanced.Checked;

            byte grayDepth = tmpExtendProp.GrayDepth;

            if (grayDepth < 16)
            {
                checkBox_GrayEhanced.Enabled = true;

                if (checkBox_GrayEhanced.Checked)
                {
                    this.textBox_GrayLevel.Visible = true;
                    this.comboBox_GrayDepth.Visible = false;

                    this.textBox_GrayLevel.Text = (grayDepth + 1).ToString();

                    _scanBdProperty.GrayDepth = (byte)(grayDepth + 1);
                }
                else
                {
                    this.textBox_GrayLevel.Visible = false;
                    this.comboBox_GrayDepth.Visible = true;

                    _scanBdProperty.GrayDepth = grayDepth;

                }
            }
            else
            {
                // At depth 16 enhancement cannot apply, so the combo is shown and the box is
                // disabled and cleared. Clearing it re-enters this method through the handler with
                // the same result.
                checkBox_GrayEhanced.Enabled = false;
                this.textBox_GrayLevel.Visible = false;
                this.comboBox_GrayDepth.Visible = true;

                checkBox_GrayEhanced.Checked = false;

                _scanBdProperty.GrayDepth = grayDepth;
            }
        }

        /// <summary>
        /// 保存渐变过渡优化时间Tnum
        /// </summary>
        private void SaveGradualTransitionOptimizationTimeTNum()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            {
                return;
            }

            ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;

            // The designer range is 16–1039, so the int cast keeps the whole value.
            tmpExtendProp.GradualTransitionOptimizationTimeTNum = (int)numericUpDown_GradualTransitionOptimizationTimeTNum.Value;
        }

        /// <summary>
        /// 保存消影时间Tnum
        /// </summary>
        private void SaveShadowEliminationTimeTNum()
        {
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null)
            {
                return;
            }

            ChipMBS7752RGBVExtendProperty tmpExtendProp = _scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty;

            // Stored as ushort. The designer range of 16–271 fits.
            tmpExtendProp.ShadowEliminationTimeTNum = (ushort)numericUpDown_ShadowEliminationTimeTNum.Value;
        }

        #endregion

        #region 事件
        /// <summary>
        /// The clock changes the unit cycle, the phase list and DclkM, so the readouts are
        /// recomputed and the decode child's ranges are refreshed.
        /// </summary>
        private void comboBox_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveShiftClock();            
            UpdateCapability();
            uC_CapabilityDecode1.UpdateParamsRange();
        }

        /// <summary>
        /// Phase and duty do not enter any derived readout, so these handlers only save.
        /// </summary>
        private void comboBox_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePhase();
        }

        private void comboBox_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveOccupy();
        }

        private void numericUpDown_DIV_ValueChanged(object sender, EventArgs e)
        {
            SaveDIV();
            UpdateCapability();
        }

        /// <summary>
        /// A new multiplier changes DclkM and the GCLK readout, so the readouts are recomputed
        /// after saving.
        /// </summary>
        private void comboBox_M_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveM();
            UpdateCapability();
        }

        private void comboBox_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            SavePatrNumPerRef();

            UpdateCapability();
        }

        /// <summary>
        /// This handler is wired to the gradual-transition Tnum control, while
        /// numericUpDown2_ValueChanged is wired to the shadow-elimination one.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            SaveGradualTransitionOptimizationTimeTNum();

            UpdateCapability();
        }

        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            SaveShadowEliminationTimeTNum();

            UpdateCapability();
        }

        private void comboBox_GrayDepth_SelectedIndexChanged(object sender, EventArgs e)
        {
            SaveGrayDepth();

            UpdateCapability();           
        }

        private void checkBox_GrayEhanced_CheckedChanged(object sender, EventArgs e)
        {
            // Applies the same guards that SaveGrayEhanced checks, so a change made while controls
            // are being filled does not also trigger a recompute.
            if (_scanBdProperty == null || _scanBdProperty.ChipPropey == null || _bInitControl)
            {
                return;
            }

            SaveGrayEhanced();
            UpdateCapability();
        }
        #endregion

        #region 私有函数

        /// <summary>
        /// 更新所有相关UI的有效性
        /// </summary>
        private void UpdateAllContrlsValid(ChipMBS7752RGBVExtendProperty extendProp, float gclkFeq)
        {
            // Recomputes validity for the clock-dependent controls. This call runs after the
            // checks in UpdateShiftClock and SaveShiftClock and replaces their Dclk result.
            ChipMBS7752ScannerCapability cap = new ChipMBS7752ScannerCapability();
            if (extendProp == null || _scanBdProperty == null)
            {
                return;
            }

            // The Dclk frequency is recomputed from the unit cycle, and only values strictly
            // between 5 and 20 pass. For example, unit cycle 4 gives 15.625 and passes, while 13
            // gives about 4.8 and fails.
            float dclk = 125.0f / (2 * _scanBdProperty.DclkUnitCycle);
            if (dclk <= 5.0f || dclk >= 20.0f)
            {
                SetParametesValid(SBCapNameType.Dclk, this.comboBox_ShiftClock, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.Dclk, this.comboBox_ShiftClock, true);
            }

            //只要在属性思想下比600长则为真
            if ((1000 * extendProp.GradualTransitionOptimizationTimeTNum / gclkFeq) <= 600.0f)
            {
                SetParametesValid(SBCapNameType.GradualTransitionOptimizationTimeTNum,
                    label_GradualTransitionOptimizationUnit, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.GradualTransitionOptimizationTimeTNum,
                    label_GradualTransitionOptimizationUnit, true);
            }

            //只要在属性思想下比600长则为真
            if ((1000 * extendProp.ShadowEliminationTimeTNum / gclkFeq) <= 600.0f)
            {
                SetParametesValid(SBCapNameType.ShadowEliminationTimeTNum,
                    label_ShadowEliminationTimeUnit, false);
            }
            else
            {
                SetParametesValid(SBCapNameType.ShadowEliminationTimeTNum,
                    label_ShadowEliminationTimeUnit, true);
            }

            // When the data clock text parses, this block sets all six flags together. On a pass
            // the Dclk and blanking-time flags keep the results above; on a failure all six are
            // cleared.
            float fTmpUIClockValue;
            // The product uses the one-decimal clock text times the multiplier and ignores DIV.
            // For example, 15.6 × 20 = 312 passes the 60–400 window and 1.0 × 12 = 12 fails. If
            // the text does not parse, the three GCLK, M and DIV flags are left untouched.
            if (float.TryParse(this.comboBox_ShiftClock.Text, out fTmpUIClockValue))
            {
                byte tmpM = (_scanBdProperty.ChipPropey as ChipMBS7752RGBVExtendProperty).M;
                int realM = 2 * (6 + tmpM);
                float iMRes = fTmpUIClockValue * realM;

                if (iMRes >= 60 && iMRes <= 400 && _scanBdProperty.TotalGclkUnitNumPerScan >= _scanBdProperty.GclkNumPerScan)
                {
                    SetParametesValid(SBCapNameType.GsCLKFrequency, textBox_GclkFreq, true);

                    SetParametesValid(SBCapNameType.M, comboBox_M, true);

                    SetParametesValid(SBCapNameType.DIV, numericUpDown_DIV, true);

                    SetParametesValid(SBCapNameType.Dclk, comboBox_ShiftClock, dclk > 5.0f && dclk < 20.0f);

                    SetParametesValid(SBCapNameType.GradualTransitionOptimizationTimeTNum,
                        label_GradualTransitionOptimizationUnit, (1000 * extendProp.GradualTransitionOptimizationTimeTNum / gclkFeq) > 600.0f);

                    SetParametesValid(SBCapNameType.ShadowEliminationTimeTNum,
                        label_ShadowEliminationTimeUnit, (1000 * extendProp.ShadowEliminationTimeTNum / gclkFeq) > 600.0f);

                }
                else
                {
                    SetParametesValid(SBCapNameType.GsCLKFrequency, textBox_GclkFreq, false);

                    SetParametesValid(SBCapNameType.M, comboBox_M, false);

                    SetParametesValid(SBCapNameType.DIV, numericUpDown_DIV, false);

                    SetParametesValid(SBCapNameType.Dclk, comboBox_ShiftClock, false);

                    SetParametesValid(SBCapNameType.GradualTransitionOptimizationTimeTNum,
                       label_GradualTransitionOptimizationUnit, false);

                    SetParametesValid(SBCapNameType.ShadowEliminationTimeTNum, label_ShadowEliminationTimeUnit, false);
                }
            }
        }

        #endregion

        /// <summary>
        /// Clicking the icon only installs the tooltip text. The tooltip itself then appears on
        /// hover.
        /// </summary>
        private void pictureBox_refresh_Click(object sender, EventArgs e)
        {
            ShowtoolTipRefresh();
        }

        private void ShowtoolTipRefresh()
        {
            string msg;
            // Uses the localized "OccupyTip" entry from _hsTable when it exists, otherwise the
            // built-in text. RemoveAll clears any earlier text before the new one is set.
            if (!CustomTransform.GetLanguageString("OccupyTip", _hsTable, out msg)) msg = "该芯片为Dclk双沿采样数据芯片，不建议修改Dclk占空比";
            toolTip_refresh.RemoveAll();
            toolTip_refresh.SetToolTip(this.pictureBox_refresh, msg);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// InitializeComponent never assigns this container, so Dispose only disposes it when
        /// something else has set it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label_MHZ;
        private System.Windows.Forms.Label label_Phase50;
        private System.Windows.Forms.Label label_OccupyPercent50;
        private System.Windows.Forms.Label label_Occupy50;
        private System.Windows.Forms.Label label_ShiftClock50;
        private System.Windows.Forms.Label label_GrayScale50;
        private System.Windows.Forms.Label label_HZ50;
        private System.Windows.Forms.Label label_LEDRefreshRate50;
        private System.Windows.Forms.Label label_BrightEcyValue;
        private System.Windows.Forms.Label label_BrightEfficiency50;
        private Nova.Control.ComboBoxWithTooltip comboBox_ShiftClock;
        private Nova.Control.ComboBoxWithTooltip comboBox_Phase;
        private Nova.Control.ComboBoxWithTooltip comboBox_Occupy;
        private System.Windows.Forms.TextBox textBox_RefreshRate;
        private System.Windows.Forms.TextBox textBox_GrayLevel;
        private System.Windows.Forms.GroupBox groupBox_DataClock;
        private System.Windows.Forms.GroupBox groupBox_PerformanceParameter;
        private NewChip.UC_CapabilityDecode uC_CapabilityDecode1;
        private System.Windows.Forms.Label label_GradualTransitionOptimizationTime;
        private System.Windows.Forms.GroupBox groupBox_GrayClock;
        private System.Windows.Forms.Label label_M;
        private System.Windows.Forms.Label label_DVI;
        private System.Windows.Forms.TextBox textBox_GclkFreq;
        private System.Windows.Forms.Label label_GclkFreq50;
        private System.Windows.Forms.NumericUpDown numericUpDown_DIV;
        private Nova.Control.ComboBoxWithTooltip comboBox_M;
        private System.Windows.Forms.NumericUpDown numericUpDown_GradualTransitionOptimizationTimeTNum;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShadowEliminationTimeTNum;
        private System.Windows.Forms.Label label_ShadowEliminationTime;
        private System.Windows.Forms.Label label_lineMultiple50;
        private Nova.Control.ComboBoxWithTooltip comboBox_partNumPerRef;
        private System.Windows.Forms.CheckBox checkBox_GrayEhanced;
        private System.Windows.Forms.Label label_GradualTransitionOptimizationUnit;
        private System.Windows.Forms.Label label_ShadowEliminationTimeUnit;
        private Nova.Control.ComboBoxWithTooltip comboBox_GrayDepth;
        private System.Windows.Forms.PictureBox pictureBox_refresh;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the container's components only during explicit disposal, then lets the
            // base class release the control and its children.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the child controls, lays them out and wires their event handlers. Layout stays
        /// suspended until everything is added. DIV is limited to 1–4 and starts at 2. The Tnum
        /// controls start at 16. The duty combo is editable with presets 25/50/75, while the other
        /// combos only accept list items.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UC_Capability_ChipMBS7752));
            this.label_MHZ = new System.Windows.Forms.Label();
            this.label_Phase50 = new System.Windows.Forms.Label();
            this.label_OccupyPercent50 = new System.Windows.Forms.Label();
            this.label_Occupy50 = new System.Windows.Forms.Label();
            this.label_ShiftClock50 = new System.Windows.Forms.Label();
            this.label_GrayScale50 = new System.Windows.Forms.Label();
            this.label_HZ50 = new System.Windows.Forms.Label();
            this.label_LEDRefreshRate50 = new System.Windows.Forms.Label();
            this.label_BrightEcyValue = new System.Windows.Forms.Label();
            this.label_BrightEfficiency50 = new System.Windows.Forms.Label();
            this.comboBox_ShiftClock = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Phase = new Nova.Control.ComboBoxWithTooltip();
            this.comboBox_Occupy = new Nova.Control.ComboBoxWithTooltip();
            this.textBox_RefreshRate = new System.Windows.Forms.TextBox();
            this.textBox_GrayLevel = new System.Windows.Forms.TextBox();
            this.groupBox_DataClock = new System.Windows.Forms.GroupBox();
            this.groupBox_PerformanceParameter = new System.Windows.Forms.GroupBox();
            this.comboBox_GrayDepth = new Nova.Control.ComboBoxWithTooltip();
            this.label_ShadowEliminationTimeUnit = new System.Windows.Forms.Label();
            this.label_GradualTransitionOptimizationUnit = new System.Windows.Forms.Label();
            this.checkBox_GrayEhanced = new System.Windows.Forms.CheckBox();
            this.comboBox_partNumPerRef = new Nova.Control.ComboBoxWithTooltip();
            this.label_lineMultiple50 = new System.Windows.Forms.Label();
            this.label_ShadowEliminationTime = new System.Windows.Forms.Label();
            this.numericUpDown_ShadowEliminationTimeTNum = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_GradualTransitionOptimizationTimeTNum = new System.Windows.Forms.NumericUpDown();
            this.label_GradualTransitionOptimizationTime = new System.Windows.Forms.Label();
            this.uC_CapabilityDecode1 = new NewChip.UC_CapabilityDecode();
            this.groupBox_GrayClock = new System.Windows.Forms.GroupBox();
            this.comboBox_M = new Nova.Control.ComboBoxWithTooltip();
            this.numericUpDown_DIV = new System.Windows.Forms.NumericUpDown();
            this.label_M = new System.Windows.Forms.Label();
            this.label_DVI = new System.Windows.Forms.Label();
            this.textBox_GclkFreq = new System.Windows.Forms.TextBox();
            this.label_GclkFreq50 = new System.Windows.Forms.Label();
            this.pictureBox_refresh = new System.Windows.Forms.PictureBox();
            this.groupBox_DataClock.SuspendLayout();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationTimeTNum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimizationTimeTNum)).BeginInit();
            this.groupBox_GrayClock.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DIV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_refresh)).BeginInit();
            this.SuspendLayout();
            // 
            // label_MHZ
            // 
            this.label_MHZ.AutoEllipsis = true;
            this.label_MHZ.Location = new System.Drawing.Point(183, 26);
            this.label_MHZ.Name = "label_MHZ";
            this.label_MHZ.Size = new System.Drawing.Size(70, 20);
            this.label_MHZ.TabIndex = 235;
            this.label_MHZ.Text = "MHz";
            this.label_MHZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Phase50
            // 
            this.label_Phase50.AutoEllipsis = true;
            this.label_Phase50.Location = new System.Drawing.Point(6, 49);
            this.label_Phase50.Name = "label_Phase50";
            this.label_Phase50.Size = new System.Drawing.Size(84, 20);
            this.label_Phase50.TabIndex = 234;
            this.label_Phase50.Text = "DCLK相位:";
            this.label_Phase50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OccupyPercent50
            // 
            this.label_OccupyPercent50.AutoEllipsis = true;
            this.label_OccupyPercent50.Location = new System.Drawing.Point(183, 78);
            this.label_OccupyPercent50.Name = "label_OccupyPercent50";
            this.label_OccupyPercent50.Size = new System.Drawing.Size(70, 20);
            this.label_OccupyPercent50.TabIndex = 233;
            this.label_OccupyPercent50.Text = "(25~75) %";
            this.label_OccupyPercent50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_Occupy50
            // 
            this.label_Occupy50.AutoEllipsis = true;
            this.label_Occupy50.Location = new System.Drawing.Point(6, 74);
            this.label_Occupy50.Name = "label_Occupy50";
            this.label_Occupy50.Size = new System.Drawing.Size(84, 20);
            this.label_Occupy50.TabIndex = 232;
            this.label_Occupy50.Text = "DCLK占空比:";
            this.label_Occupy50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShiftClock50
            // 
            this.label_ShiftClock50.AutoEllipsis = true;
            this.label_ShiftClock50.Location = new System.Drawing.Point(6, 24);
            this.label_ShiftClock50.Name = "label_ShiftClock50";
            this.label_ShiftClock50.Size = new System.Drawing.Size(84, 20);
            this.label_ShiftClock50.TabIndex = 231;
            this.label_ShiftClock50.Text = "DCLK频率:";
            this.label_ShiftClock50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_GrayScale50
            // 
            this.label_GrayScale50.AutoEllipsis = true;
            this.label_GrayScale50.Location = new System.Drawing.Point(10, 106);
            this.label_GrayScale50.Name = "label_GrayScale50";
            this.label_GrayScale50.Size = new System.Drawing.Size(84, 20);
            this.label_GrayScale50.TabIndex = 230;
            this.label_GrayScale50.Text = "灰度级数:";
            this.label_GrayScale50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_HZ50
            // 
            this.label_HZ50.AutoEllipsis = true;
            this.label_HZ50.Location = new System.Drawing.Point(183, 21);
            this.label_HZ50.Name = "label_HZ50";
            this.label_HZ50.Size = new System.Drawing.Size(70, 20);
            this.label_HZ50.TabIndex = 229;
            this.label_HZ50.Text = "Hz";
            this.label_HZ50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_LEDRefreshRate50
            // 
            this.label_LEDRefreshRate50.AutoEllipsis = true;
            this.label_LEDRefreshRate50.Location = new System.Drawing.Point(10, 21);
            this.label_LEDRefreshRate50.Name = "label_LEDRefreshRate50";
            this.label_LEDRefreshRate50.Size = new System.Drawing.Size(84, 20);
            this.label_LEDRefreshRate50.TabIndex = 228;
            this.label_LEDRefreshRate50.Text = "视觉刷新频率:";
            this.label_LEDRefreshRate50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_BrightEcyValue
            // 
            this.label_BrightEcyValue.AutoSize = true;
            this.label_BrightEcyValue.Location = new System.Drawing.Point(100, 80);
            this.label_BrightEcyValue.Name = "label_BrightEcyValue";
            this.label_BrightEcyValue.Size = new System.Drawing.Size(47, 12);
            this.label_BrightEcyValue.TabIndex = 271;
            this.label_BrightEcyValue.Text = "label12";
            // 
            // label_BrightEfficiency50
            // 
            this.label_BrightEfficiency50.AutoEllipsis = true;
            this.label_BrightEfficiency50.Location = new System.Drawing.Point(10, 76);
            this.label_BrightEfficiency50.Name = "label_BrightEfficiency50";
            this.label_BrightEfficiency50.Size = new System.Drawing.Size(84, 20);
            this.label_BrightEfficiency50.TabIndex = 270;
            this.label_BrightEfficiency50.Text = "亮度有效率:";
            this.label_BrightEfficiency50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_ShiftClock
            // 
            this.comboBox_ShiftClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_ShiftClock.FormattingEnabled = true;
            this.comboBox_ShiftClock.Location = new System.Drawing.Point(96, 24);
            this.comboBox_ShiftClock.Name = "comboBox_ShiftClock";
            this.comboBox_ShiftClock.Size = new System.Drawing.Size(83, 20);
            this.comboBox_ShiftClock.TabIndex = 334;
            this.comboBox_ShiftClock.SelectedIndexChanged += new System.EventHandler(this.comboBox_ShiftClock_SelectedIndexChanged);
            // 
            // comboBox_Phase
            // 
            this.comboBox_Phase.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Phase.FormattingEnabled = true;
            this.comboBox_Phase.Location = new System.Drawing.Point(96, 49);
            this.comboBox_Phase.Name = "comboBox_Phase";
            this.comboBox_Phase.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Phase.TabIndex = 335;
            this.comboBox_Phase.SelectedIndexChanged += new System.EventHandler(this.comboBox_Phase_SelectedIndexChanged);
            // 
            // comboBox_Occupy
            // 
            this.comboBox_Occupy.FormattingEnabled = true;
            this.comboBox_Occupy.Items.AddRange(new object[] {
            "25",
            "50",
            "75"});
            this.comboBox_Occupy.Location = new System.Drawing.Point(96, 74);
            this.comboBox_Occupy.Name = "comboBox_Occupy";
            this.comboBox_Occupy.Size = new System.Drawing.Size(83, 20);
            this.comboBox_Occupy.TabIndex = 336;
            this.comboBox_Occupy.SelectedIndexChanged += new System.EventHandler(this.comboBox_Occupy_SelectedIndexChanged);
            // 
            // textBox_RefreshRate
            // 
            this.textBox_RefreshRate.Enabled = false;
            this.textBox_RefreshRate.Location = new System.Drawing.Point(96, 21);
            this.textBox_RefreshRate.Name = "textBox_RefreshRate";
            this.textBox_RefreshRate.ReadOnly = true;
            this.textBox_RefreshRate.Size = new System.Drawing.Size(83, 21);
            this.textBox_RefreshRate.TabIndex = 369;
            // 
            // textBox_GrayLevel
            // 
            this.textBox_GrayLevel.Enabled = false;
            this.textBox_GrayLevel.Location = new System.Drawing.Point(96, 107);
            this.textBox_GrayLevel.Name = "textBox_GrayLevel";
            this.textBox_GrayLevel.ReadOnly = true;
            this.textBox_GrayLevel.Size = new System.Drawing.Size(83, 21);
            this.textBox_GrayLevel.TabIndex = 370;
            // 
            // groupBox_DataClock
            // 
            this.groupBox_DataClock.Controls.Add(this.pictureBox_refresh);
            this.groupBox_DataClock.Controls.Add(this.label_Phase50);
            this.groupBox_DataClock.Controls.Add(this.label_ShiftClock50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Occupy);
            this.groupBox_DataClock.Controls.Add(this.label_Occupy50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_Phase);
            this.groupBox_DataClock.Controls.Add(this.label_OccupyPercent50);
            this.groupBox_DataClock.Controls.Add(this.comboBox_ShiftClock);
            this.groupBox_DataClock.Controls.Add(this.label_MHZ);
            this.groupBox_DataClock.Location = new System.Drawing.Point(3, 6);
            this.groupBox_DataClock.Name = "groupBox_DataClock";
            this.groupBox_DataClock.Size = new System.Drawing.Size(289, 108);
            this.groupBox_DataClock.TabIndex = 396;
            this.groupBox_DataClock.TabStop = false;
            this.groupBox_DataClock.Text = "数据时钟";
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_GrayDepth);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShadowEliminationTimeUnit);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GradualTransitionOptimizationUnit);
            this.groupBox_PerformanceParameter.Controls.Add(this.checkBox_GrayEhanced);
            this.groupBox_PerformanceParameter.Controls.Add(this.comboBox_partNumPerRef);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_lineMultiple50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_ShadowEliminationTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_ShadowEliminationTimeTNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.numericUpDown_GradualTransitionOptimizationTimeTNum);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_RefreshRate);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GradualTransitionOptimizationTime);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_LEDRefreshRate50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_HZ50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_GrayScale50);
            this.groupBox_PerformanceParameter.Controls.Add(this.textBox_GrayLevel);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEfficiency50);
            this.groupBox_PerformanceParameter.Controls.Add(this.label_BrightEcyValue);
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(3, 116);
            this.groupBox_PerformanceParameter.Name = "groupBox_PerformanceParameter";
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(289, 203);
            this.groupBox_PerformanceParameter.TabIndex = 397;
            this.groupBox_PerformanceParameter.TabStop = false;
            this.groupBox_PerformanceParameter.Text = "性能参数";
            // 
            // comboBox_GrayDepth
            // 
            this.comboBox_GrayDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_GrayDepth.FormattingEnabled = true;
            this.comboBox_GrayDepth.Location = new System.Drawing.Point(96, 108);
            this.comboBox_GrayDepth.Name = "comboBox_GrayDepth";
            this.comboBox_GrayDepth.Size = new System.Drawing.Size(82, 20);
            this.comboBox_GrayDepth.TabIndex = 418;
            this.comboBox_GrayDepth.SelectedIndexChanged += new System.EventHandler(this.comboBox_GrayDepth_SelectedIndexChanged);
            // 
            // label_ShadowEliminationTimeUnit
            // 
            this.label_ShadowEliminationTimeUnit.AutoSize = true;
            this.label_ShadowEliminationTimeUnit.Location = new System.Drawing.Point(192, 170);
            this.label_ShadowEliminationTimeUnit.Name = "label_ShadowEliminationTimeUnit";
            this.label_ShadowEliminationTimeUnit.Size = new System.Drawing.Size(35, 12);
            this.label_ShadowEliminationTimeUnit.TabIndex = 417;
            this.label_ShadowEliminationTimeUnit.Text = "(1~9)";
            // 
            // label_GradualTransitionOptimizationUnit
            // 
            this.label_GradualTransitionOptimizationUnit.AutoSize = true;
            this.label_GradualTransitionOptimizationUnit.Location = new System.Drawing.Point(192, 141);
            this.label_GradualTransitionOptimizationUnit.Name = "label_GradualTransitionOptimizationUnit";
            this.label_GradualTransitionOptimizationUnit.Size = new System.Drawing.Size(35, 12);
            this.label_GradualTransitionOptimizationUnit.TabIndex = 416;
            this.label_GradualTransitionOptimizationUnit.Text = "(1~9)";
            // 
            // checkBox_GrayEhanced
            // 
            this.checkBox_GrayEhanced.AutoEllipsis = true;
            this.checkBox_GrayEhanced.Location = new System.Drawing.Point(194, 110);
            this.checkBox_GrayEhanced.Name = "checkBox_GrayEhanced";
            this.checkBox_GrayEhanced.Size = new System.Drawing.Size(89, 18);
            this.checkBox_GrayEhanced.TabIndex = 415;
            this.checkBox_GrayEhanced.Text = "灰度增强";
            this.checkBox_GrayEhanced.UseVisualStyleBackColor = true;
            this.checkBox_GrayEhanced.CheckedChanged += new System.EventHandler(this.checkBox_GrayEhanced_CheckedChanged);
            // 
            // comboBox_partNumPerRef
            // 
            this.comboBox_partNumPerRef.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_partNumPerRef.FormattingEnabled = true;
            this.comboBox_partNumPerRef.Location = new System.Drawing.Point(96, 46);
            this.comboBox_partNumPerRef.Name = "comboBox_partNumPerRef";
            this.comboBox_partNumPerRef.Size = new System.Drawing.Size(82, 20);
            this.comboBox_partNumPerRef.TabIndex = 414;
            this.comboBox_partNumPerRef.SelectedIndexChanged += new System.EventHandler(this.comboBox_partNumPerRef_SelectedIndexChanged);
            // 
            // label_lineMultiple50
            // 
            this.label_lineMultiple50.AutoEllipsis = true;
            this.label_lineMultiple50.Location = new System.Drawing.Point(10, 45);
            this.label_lineMultiple50.Name = "label_lineMultiple50";
            this.label_lineMultiple50.Size = new System.Drawing.Size(89, 20);
            this.label_lineMultiple50.TabIndex = 413;
            this.label_lineMultiple50.Text = "刷新倍率:";
            this.label_lineMultiple50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ShadowEliminationTime
            // 
            this.label_ShadowEliminationTime.AutoEllipsis = true;
            this.label_ShadowEliminationTime.Location = new System.Drawing.Point(10, 162);
            this.label_ShadowEliminationTime.Name = "label_ShadowEliminationTime";
            this.label_ShadowEliminationTime.Size = new System.Drawing.Size(84, 20);
            this.label_ShadowEliminationTime.TabIndex = 411;
            this.label_ShadowEliminationTime.Text = "消影时间:";
            this.label_ShadowEliminationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_ShadowEliminationTimeTNum
            // 
            this.numericUpDown_ShadowEliminationTimeTNum.Location = new System.Drawing.Point(96, 164);
            this.numericUpDown_ShadowEliminationTimeTNum.Maximum = new decimal(new int[] {
            271,
            0,
            0,
            0});
            this.numericUpDown_ShadowEliminationTimeTNum.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_ShadowEliminationTimeTNum.Name = "numericUpDown_ShadowEliminationTimeTNum";
            this.numericUpDown_ShadowEliminationTimeTNum.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_ShadowEliminationTimeTNum.TabIndex = 410;
            this.numericUpDown_ShadowEliminationTimeTNum.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_ShadowEliminationTimeTNum.ValueChanged += new System.EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // numericUpDown_GradualTransitionOptimizationTimeTNum
            // 
            this.numericUpDown_GradualTransitionOptimizationTimeTNum.Location = new System.Drawing.Point(96, 134);
            this.numericUpDown_GradualTransitionOptimizationTimeTNum.Maximum = new decimal(new int[] {
            1039,
            0,
            0,
            0});
            this.numericUpDown_GradualTransitionOptimizationTimeTNum.Minimum = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_GradualTransitionOptimizationTimeTNum.Name = "numericUpDown_GradualTransitionOptimizationTimeTNum";
            this.numericUpDown_GradualTransitionOptimizationTimeTNum.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_GradualTransitionOptimizationTimeTNum.TabIndex = 408;
            this.numericUpDown_GradualTransitionOptimizationTimeTNum.Value = new decimal(new int[] {
            16,
            0,
            0,
            0});
            this.numericUpDown_GradualTransitionOptimizationTimeTNum.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            // 
            // label_GradualTransitionOptimizationTime
            // 
            this.label_GradualTransitionOptimizationTime.AutoEllipsis = true;
            this.label_GradualTransitionOptimizationTime.Location = new System.Drawing.Point(10, 137);
            this.label_GradualTransitionOptimizationTime.Name = "label_GradualTransitionOptimizationTime";
            this.label_GradualTransitionOptimizationTime.Size = new System.Drawing.Size(80, 20);
            this.label_GradualTransitionOptimizationTime.TabIndex = 401;
            this.label_GradualTransitionOptimizationTime.Text = "渐变过渡优化时间:";
            this.label_GradualTransitionOptimizationTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // uC_CapabilityDecode1
            // 
            this.uC_CapabilityDecode1.AutoSize = true;
            this.uC_CapabilityDecode1.DecodeChipType = null;
            this.uC_CapabilityDecode1.IsDclkOrGclk = false;
            this.uC_CapabilityDecode1.IsPWMChip = false;
            this.uC_CapabilityDecode1.Location = new System.Drawing.Point(298, 130);
            this.uC_CapabilityDecode1.Name = "uC_CapabilityDecode1";
            this.uC_CapabilityDecode1.ScanBdProperty = null;
            this.uC_CapabilityDecode1.Size = new System.Drawing.Size(346, 129);
            this.uC_CapabilityDecode1.TabIndex = 398;
            // 
            // groupBox_GrayClock
            // 
            this.groupBox_GrayClock.Controls.Add(this.comboBox_M);
            this.groupBox_GrayClock.Controls.Add(this.numericUpDown_DIV);
            this.groupBox_GrayClock.Controls.Add(this.label_M);
            this.groupBox_GrayClock.Controls.Add(this.label_DVI);
            this.groupBox_GrayClock.Controls.Add(this.textBox_GclkFreq);
            this.groupBox_GrayClock.Controls.Add(this.label_GclkFreq50);
            this.groupBox_GrayClock.Location = new System.Drawing.Point(305, 6);
            this.groupBox_GrayClock.Name = "groupBox_GrayClock";
            this.groupBox_GrayClock.Size = new System.Drawing.Size(339, 118);
            this.groupBox_GrayClock.TabIndex = 399;
            this.groupBox_GrayClock.TabStop = false;
            this.groupBox_GrayClock.Text = "灰度时钟";
            // 
            // comboBox_M
            // 
            this.comboBox_M.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_M.FormattingEnabled = true;
            this.comboBox_M.Location = new System.Drawing.Point(156, 50);
            this.comboBox_M.Name = "comboBox_M";
            this.comboBox_M.Size = new System.Drawing.Size(83, 20);
            this.comboBox_M.TabIndex = 408;
            this.comboBox_M.SelectedIndexChanged += new System.EventHandler(this.comboBox_M_SelectedIndexChanged);
            // 
            // numericUpDown_DIV
            // 
            this.numericUpDown_DIV.Location = new System.Drawing.Point(157, 76);
            this.numericUpDown_DIV.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numericUpDown_DIV.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpDown_DIV.Name = "numericUpDown_DIV";
            this.numericUpDown_DIV.Size = new System.Drawing.Size(82, 21);
            this.numericUpDown_DIV.TabIndex = 407;
            this.numericUpDown_DIV.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.numericUpDown_DIV.ValueChanged += new System.EventHandler(this.numericUpDown_DIV_ValueChanged);
            // 
            // label_M
            // 
            this.label_M.AutoEllipsis = true;
            this.label_M.Location = new System.Drawing.Point(9, 53);
            this.label_M.Name = "label_M";
            this.label_M.Size = new System.Drawing.Size(95, 12);
            this.label_M.TabIndex = 151;
            this.label_M.Text = "M:";
            // 
            // label_DVI
            // 
            this.label_DVI.AutoEllipsis = true;
            this.label_DVI.Location = new System.Drawing.Point(9, 74);
            this.label_DVI.Name = "label_DVI";
            this.label_DVI.Size = new System.Drawing.Size(84, 20);
            this.label_DVI.TabIndex = 148;
            this.label_DVI.Text = "DIV:";
            this.label_DVI.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textBox_GclkFreq
            // 
            this.textBox_GclkFreq.Enabled = false;
            this.textBox_GclkFreq.Location = new System.Drawing.Point(157, 23);
            this.textBox_GclkFreq.Name = "textBox_GclkFreq";
            this.textBox_GclkFreq.ReadOnly = true;
            this.textBox_GclkFreq.Size = new System.Drawing.Size(82, 21);
            this.textBox_GclkFreq.TabIndex = 147;
            // 
            // label_GclkFreq50
            // 
            this.label_GclkFreq50.AutoEllipsis = true;
            this.label_GclkFreq50.Location = new System.Drawing.Point(9, 24);
            this.label_GclkFreq50.Name = "label_GclkFreq50";
            this.label_GclkFreq50.Size = new System.Drawing.Size(80, 20);
            this.label_GclkFreq50.TabIndex = 133;
            this.label_GclkFreq50.Text = "GCLK频率:";
            this.label_GclkFreq50.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pictureBox_refresh
            // 
            this.pictureBox_refresh.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox_refresh.Image")));
            this.pictureBox_refresh.Location = new System.Drawing.Point(259, 76);
            this.pictureBox_refresh.Name = "pictureBox_refresh";
            this.pictureBox_refresh.Size = new System.Drawing.Size(23, 23);
            this.pictureBox_refresh.TabIndex = 408;
            this.pictureBox_refresh.TabStop = false;
            this.pictureBox_refresh.Click += new System.EventHandler(this.pictureBox_refresh_Click);
            // 
            // UC_Capability_ChipMBS7752
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.groupBox_GrayClock);
            this.Controls.Add(this.uC_CapabilityDecode1);
            this.Controls.Add(this.groupBox_PerformanceParameter);
            this.Controls.Add(this.groupBox_DataClock);
            this.Name = "UC_Capability_ChipMBS7752";
            this.Size = new System.Drawing.Size(648, 330);
            this.groupBox_DataClock.ResumeLayout(false);
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowEliminationTimeTNum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_GradualTransitionOptimizationTimeTNum)).EndInit();
            this.groupBox_GrayClock.ResumeLayout(false);
            this.groupBox_GrayClock.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_DIV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox_refresh)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
