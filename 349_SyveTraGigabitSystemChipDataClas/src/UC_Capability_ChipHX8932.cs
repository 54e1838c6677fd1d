/*
 * Edits the scan-board settings of one chip type: DCLK frequency, phase and duty cycle, refresh
 * rate, line period (sub-field count), gray realize mode, gray depth, low-gray compensation and
 * black-field optimisation level. Each control's change handler calls a Save* method that writes
 * into the shared ScanBoardProperty, then UpdateCapability recomputes the card capability and
 * raises CapValueChanged. UpdateParameters goes the other way: it rebuilds the item lists and
 * shows the stored values. The _bInitControl flag is set during these refreshes so that the
 * resulting change events do not write back. Each UpdateCapability call first runs CheckDataIsOk,
 * which re-filters the allowed line periods for the current clock, scan type and field rate and
 * rebuilds that combo box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using Nova.Windows.Forms;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using System.Linq;
using SyveTra.GigabitSystem;
using SyveTra.GigabitSystem.Files;

namespace SyveTra.GigabitSystem.ChipDataClass
{
    /// <summary>
    /// HX8932芯片界面
    /// </summary>
    public partial class UC_Capability_ChipHX8932 : UC_Capability_Base, ICapabilityUserControl
    {
        #region PrivateProperty
        /// <summary>
        /// Owns ScanBdCap, which UpdateCapability recomputes and the ScanBdCapability property
        /// exposes.
        /// </summary>
        private ChipHX8932Info _chipInfo = null;
        bool _bInitControl = false;
        /// <summary>
        /// Multiplier between RefNumPerVs and the refresh rate shown in the combo box. It starts at
        /// 4, and SavePartNumPerRef replaces it with the selected line period, so the item list and
        /// the conversion in SaveRefreshRate always use the same factor.
        /// </summary>
        int REFRESH_MULTIPLY = 4;//刷新倍率
        /// <summary>
        /// Milliseconds taken off the frame period in GetPatrNumPerRef before the line-time budget
        /// is divided up.
        /// </summary>
        public const float SUBDIFF = 0.05f;
        /// <summary>
        /// SavePartNumPerRef uses this to compute the sub-field count from gray depth, gray mode,
        /// realize type, low-gray query and the OE description list.
        /// </summary>
        ChipHX8932Caculator cal = new ChipHX8932Caculator();


        /// <summary>
        /// 灰度实现方式
        /// </summary>
        GrayModeType _grayMode = GrayModeType.STANDARD;
        /// <summary>
        /// 灰度级数
        /// </summary>
        byte _grayBits = 8;
        /// <summary>
        /// 灰度实现方式
        /// </summary>
        GrayRealizeType _grayRealizeType = GrayRealizeType.HighGrayExp;
        /// <summary>
        /// 分割数
        /// </summary>
        int _partNumPreRef = 16;


        /// <summary>
        /// 是否给木块分割数设置新值
        /// </summary>
        bool _isSetNewItem = false;


        /// <summary>
        /// 灰度级数的datasource 为了保持与芯片工具驱动计算一致
        /// </summary>
        private BindingSource _grayScaleDs = new BindingSource();
        /// <summary>
        /// 记录原始的分屏数
        /// </summary>
        private List<int> _origialPatrNumPerRefList = new List<int>();

        /// <summary>
        /// The line periods from _origialPatrNumPerRefList that fit the current timing.
        /// CheckDataIsOk rebuilds it on every call, and setPartNumPerRefByList uses it in
        /// preference to the full list whenever it is not empty.
        /// </summary>
        private List<int> _newPatrNumPerRefList = new List<int>();
        #endregion

        #region PublicProperty
        /// <summary>
        /// 获取扫描卡能力
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                // The value reflects the most recent UpdateCapability run, because that method
                // calls ScanBdCap.UpdateParameters.
                return _chipInfo.ScanBdCap;
            }
        }
        /// <summary>
        /// 获取或设置扫描卡属性：由外部传入，修改内部，也修改外部
        /// </summary>
        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
                // The decode sub-control gets the new object first, so that its own
                // UpdateParameters, called near the end of UpdateParameters below, reads the same
                // instance this control edits.
                uC_CapabilityDecode1.ScanBdProperty = _scanBdProperty;
                // UpdateParameters already ends with an UpdateCapability call, so the capability
                // is recomputed twice when this setter runs.
                UpdateParameters();
                UpdateCapability();
            }
        }
        /// <summary>
        /// 获取或设置发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            get
            {
                return _senderProperty;
            }
            set
            {
                _senderProperty = value;
                // The refresh-rate list and the maximum line period both depend on FieldRate, so
                // every control is rebuilt here as well as the capability.
                UpdateParameters();
                UpdateCapability();
            }
        }
        /// <summary>
        /// 时钟与相位
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase { get; set; }
        /// <summary>
        /// 界面中所有参数是否有效
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                // The form counts as valid only when this control's own parameters and every
                // parameter of the embedded decode control are valid.
                return IsAllParasValid() && uC_CapabilityDecode1.IsParametersValidate;
            }
        }
        /// <summary>
        /// 扫描板属性
        /// </summary>
        private ScanBoardProperty _scanBdProperty = null;
        /// <summary>
        /// 发送卡属性
        /// </summary>
        private SenderProperty _senderProperty = null;
        /// <summary>
        ///  UI参数指标值发生改变事件，参数改变后，应该通过该事件通知外部刷新界面，例如当前值指示等等
        /// </summary>
        public event EventHandler CapValueChanged = null;
        #endregion

        #region PublicFunction
        /// <summary>
        /// 构造函数
        /// </summary>
        public UC_Capability_ChipHX8932()
        {
            // The chip type and chip info are set after the designer controls exist, because the
            // lines that follow configure the decode sub-control from _chipInfo.
            InitializeComponent();
            //芯片对应的枚举量设置
            this.ChipType = new ChipType(390, false);
            _chipInfo = new ChipHX8932Info();

            // The decode sub-control gets the same language tables as this control, so it can
            // localise its own labels.
            this.uC_CapabilityDecode1.UpdateLanguage(_hsTable, _hsProtocalTable);
            uC_CapabilityDecode1.IsPWMChip = this._chipInfo.IsPWMChip;      //如果是PWM芯片则更改界面的显示
            // When the decode settings change, the capability labels refresh without a full
            // UpdateParameters.
            this.uC_CapabilityDecode1.DecodeValueChanged = OnDecodeValueChanged;//译码发生改变时，刷新界面

            //显著提高PropertyGrid的显示效率
            this.DoubleBuffered = true;
            //原始的分屏数列表
            this._origialPatrNumPerRefList.Add(16);
            // This full list of line periods is used whenever the filtered list is empty.
            // CheckDataIsOk filters it against the maximum that GetPatrNumPerRef computes.
            this._origialPatrNumPerRefList.Add(20);
            this._origialPatrNumPerRefList.Add(24);
            this._origialPatrNumPerRefList.Add(28);
            this._origialPatrNumPerRefList.Add(32);
            this._origialPatrNumPerRefList.Add(36);//这个一般不是用，这个意味36-3*2=30工作时间 ，不到40  ，最小OE宽度不够
            this._origialPatrNumPerRefList.Add(40);
            this._origialPatrNumPerRefList.Add(44);
            this._origialPatrNumPerRefList.Add(48);
            this._origialPatrNumPerRefList.Add(52);
            this._origialPatrNumPerRefList.Add(56);
            this._origialPatrNumPerRefList.Add(64);
            this._origialPatrNumPerRefList.Add(80);
            this._origialPatrNumPerRefList.Add(128);
            this._origialPatrNumPerRefList.Add(160);
        }


        /// <summary>
        /// 界面多语言化
        /// </summary>
        /// <param name="lanFileName">本地化文件路径</param>
        /// <param name="proxyLangFileName">LcP代理本地化文件路径</param>
        /// <returns>返回界面多语言化是否成功</returns>
        public override bool UpdateLanguage(string lanFileName, string proxyLangFileName)
        {
            // The base call loads _hsTable, and the lookup below depends on it, so the base call
            // has to come first.
            bool result = base.UpdateLanguage(lanFileName, proxyLangFileName);

            //灰度实现方式常量表里面是有一样的 

            string graystr;
            // Replaces only the HighGrayExp display name. If the key is missing, the built-in
            // fallback text is used, so the combo box never shows an empty name.
            if (!CustomTransform.GetLanguageString("GrayRealizeHGHR", _hsTable, out graystr))//加载动态链接库中字符串资源失败时，使用默认字符串
            {
                graystr = "刷新率优先";//默认为刷新率优先模式
            }
            GrayRealizeName[(int)GrayRealizeType.HighGrayExp] = graystr;

            return result;
        }
        /// <summary>
        /// 译码发生改变时，刷新界面
        /// </summary>
        void OnDecodeValueChanged()
        {

            // Recomputes the capability only; the item lists of this control are not rebuilt.
            UpdateCapability();
        }
        /// <summary>
        /// 保存界面中所有参数
        /// </summary>
        public void SaveParameter()
        {
            // The DCLK frequency is saved before duty cycle and phase. SaveShiftClock rewrites
            // DclkUnitCycle, and SaveOccupy derives DclkHigh from that value.
            SaveShiftClock();
            SaveOccupy();
            SavePhase();

            // This call also rebuilds the refresh-rate list and rewrites SubFieldPart. The values
            // above do not depend on it.
            SavePartNumPerRef();

            uC_CapabilityDecode1.SaveParameter();
        }
        /// <summary>
        /// 更新界面中所有参数
        /// </summary>
        public void UpdateParameters()
        {
            // Fills the refresh-rate list with the current multiplier before UpdateRefreshRate
            // below sets the text from it.
            this.InitRefreshRateControl(this.REFRESH_MULTIPLY);//初始化刷新倍率
            if (this._scanBdProperty != null)
            {
                // Passing false means no previous gray selection is restored; Update18BitUI at the
                // end picks the item that matches the stored GrayDepth.
                this.InitGrayControl(this._scanBdProperty.GrayRealize, false);
                this._grayRealizeType = this._scanBdProperty.GrayRealize;//在切换分屏的时候这个值会变化，在后面的GrayRealize.select()的时候会调用小面的方法savegrayRealizeType setdata 导致数据的变化
            }
            // The DCLK table must exist before UpdateDClock, which looks the stored unit cycle up
            // in it.
            InitDClockControl();//初始化DCLK参数
            // The phase items 0..DclkUnitCycle-1 are built from the stored unit cycle, so this
            // step needs the property to be assigned.
            InitPhaseControl();
            InitPartNumPerRef();
            // The realize-type items must be present before UpdateGrayRealizeType selects one by
            // equality.
            InitGrayRealizeType(); //添加灰度实现方式下拉菜单
            UpdateRefreshRate();//更新刷新倍率值
            UpdateDClock();//更新DCLK参数
            UpdatePhase();
            UpdateOccupy();
            UpdateGrayRealizeType(); //更新灰度实现方式
            UpdateLowGrayCompensation();//更新低灰度补偿
            UpdateBlankOptimizationLevel();//拍照黑场优化等级

            this.uC_CapabilityDecode1.UpdateParameters();

            // Runs last so the capability labels reflect every value just written into the
            // controls.
            UpdateCapability();//更新系统性能指标

            this.Update18BitUI();
        }
        /// <summary>
        /// 更新芯片能力:芯片能力随着界面参数改变而相应发生改变
        /// </summary>
        public void UpdateCapability()
        {
            // CheckDataIsOk always returns true, so this early return never happens. The call is
            // still needed because it rebuilds the line-period list.
            if (!CheckDataIsOk())
            {
                return;
            }

            if (_scanBdProperty != null && this._senderProperty != null)
            {
                // In every gray realize mode except HighRefreshRate, the line period cannot be
                // below 16. A smaller stored value, such as 8, is raised to 16 and the combo box
                // is moved to match.
                if (_scanBdProperty.GrayRealize != GrayRealizeType.HighRefreshRate
                    && _scanBdProperty.SubFields < 16)
                {
                    _scanBdProperty.SubFields = 16;//为了计算而内部调出来的
                    UpdatePatrNumPerRef();
                }

                // The capability is computed from the updated scan-board property and the sender's
                // field rate. The labels below read its results.
                this._chipInfo.ScanBdCap.UpdateParameters(this._scanBdProperty, this._senderProperty.FieldRate);//由扫描卡参数，计算得到芯片参数，包括刷新频率、扫描路数等


                //触发外部刷新最大行数
                if (CapValueChanged != null)
                {
                    // Raised before the labels are refreshed, so any subscriber that reads
                    // ScanBdCapability sees the values just computed.
                    CapValueChanged(this, new EventArgs());
                }
                //刷新卡能力部分UI界面信息
                float brightEfficiency = _chipInfo.ScanBdCap.BrightEfficiency >= 0 ? _chipInfo.ScanBdCap.BrightEfficiency : 0;
                // A negative efficiency is shown as 0. For example, 0.8537 is shown as "85.37%".
                lb_BrightEcyValue.Text = (brightEfficiency * 100).ToString("f2") + "%";//亮度有效率

                //最小OE宽度
                int value = ScanBdCapability.MinimumOE > 0 ? ScanBdCapability.MinimumOE : 0;
                // Shows MinimumOE clamped at zero with an " ns" suffix; 120 shows as "120 ns".
                label_MinOEVaue.Text = ((float)value * 100 / 100).ToString() + " ns";

                this.Update18BitUI();
            }
        }
        #endregion

        #region SelectedValueChangedEvent
        /// <summary>
        /// DCLK频率发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_ShiftClock_SelectedIndexChanged(object sender, EventArgs e)
        {

            // DCLK changes also rebuild the phase list inside SaveShiftClock, so the capability is
            // recomputed only after that.
            SaveShiftClock();
            UpdateCapability();
        }

        /// <summary>
        /// DCLK相位发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Phase_SelectedIndexChanged(object sender, EventArgs e)
        {

            // The stored phase is the selected index, which for items "0".."n" equals the shown
            // number.
            SavePhase();
            UpdateCapability();
        }

        /// <summary>
        /// DCLK占空比发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Occupy_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both selecting from the list and typing (through TextChanged) go through this path.
            SaveOccupy();
            UpdateCapability();
        }
        private void cb_Occupy_TextChanged(object sender, EventArgs e)
        {
            // Typed duty-cycle text is saved as it changes. SaveOccupy clamps out-of-range numbers
            // and marks them invalid, while Validating below blocks leaving the field.
            cb_Occupy_SelectedIndexChanged(null, null);
        }
        /// <summary>
        /// DCLK占空比验证
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Occupy_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {

            int occupy;
            // Only whole numbers pass. Text such as "50.5" or an empty box sets e.Cancel, which
            // keeps focus in the combo box until a valid value is entered.
            if (!int.TryParse(this.cb_Occupy.Text, out occupy))
            {
                // Cancelling keeps the focus in the combo box until the text is corrected.
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBeInt", _hsTable, out str))//加载动态链接库中字符串资源失败时，使用默认字符串
                {
                    str = "占空比必须为整数！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
            else if (occupy < 25 || occupy > 75)
            {
                // An integer outside 25..75, such as 80, is rejected with its own message. The
                // bounds match those used in SaveOccupy and UpdateOccupy.
                e.Cancel = true;
                string str = "";
                if (!CustomTransform.GetLanguageString("OccupyMustBe20T75", _hsTable, out str))//加载动态链接库中字符串资源失败时，使用默认字符串
                {
                    str = "占空比必须在25-75之间！";
                }
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, str, "", MessageBoxButtons.OK, MessageBoxIconType.Warning);
            }
        }

        /// <summary>
        /// 专家模式保存选择
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_AdvanceMode_CheckedChanged(object sender, EventArgs e)
        {
            // The line-period list is rebuilt from scratch before the capability is recomputed.
            this.InitPartNumPerRef();
            this.UpdateCapability();
        }
        /// <summary>
        /// 行周期变化
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_partNumPerRef_SelectedIndexChanged(object sender, EventArgs e)
        {
            // CheckDataIsOk and SaveGrayRealizeType set this flag while rebuilding the items. This
            // return keeps those rebuilds from saving a line period or rebuilding the gray list in
            // the middle of an update.
            if (_isSetNewItem)
            {
                return;
            }
            // After saving the new line period, the gray list is rebuilt because its allowed range
            // depends on _partNumPreRef. Passing true keeps the previous gray selection if it is
            // still offered.
            SavePartNumPerRef();
            InitGrayControl(_grayRealizeType, true);
            UpdateCapability();
        }

        #endregion

        #region SaveParameterFunction

        /// <summary>
        /// 保存DCLK频率
        /// </summary>
        private void SaveShiftClock()
        {
            // Skipped when nothing is selected, while controls are being filled, or before a
            // scan-board property is assigned.
            if (cb_ShiftClock.SelectedIndex == -1 || _bInitControl || this._scanBdProperty == null)//在DCLK占空比合并到DCLK频率后，cb_ShiftClock的选中改变弹出这个函数，其他时候不会
            {
                return;
            }
            try
            {
                // The selected text is parsed, and the table is searched with the float parsed
                // from the same "f1" string. For example, "15.6" matches the entry built for
                // divisor 8 and sets DclkUnitCycle to 8.
                float value = float.Parse(this.cb_ShiftClock.Text);//之前是直接用DCLKFrequency造成保存参数出现问题
                int index = stc_ShiftClockUnitCycle.FindIndex(ite => ite.UIValue == value);

                if (index >= 0)
                {
                    this._scanBdProperty.DclkUnitCycle = stc_ShiftClockUnitCycle[index].Value;
                }

                // A new unit cycle changes how many phases exist, so the phase list is rebuilt.
                // The old phase is kept when it still fits; otherwise it is clamped to the last
                // one. With old phase 10 and a new cycle of 8, the phase becomes 7.
                int phaseOld = this.cb_Phase.SelectedIndex;
                InitPhaseControl();
                if (phaseOld >= this._scanBdProperty.DclkUnitCycle)
                {
                    this.cb_Phase.SelectedIndex = this.cb_Phase.Items.Count - 1;
                }
                else
                {
                    this.cb_Phase.SelectedIndex = phaseOld;
                }
                // The phase is written straight to the property here because _bInitControl may be
                // clear and the phase handler would otherwise be the only writer.
                _scanBdProperty.DclkPhase = (byte)cb_Phase.SelectedIndex;

                //设置该控件显示为有效的
                SetParametesValid(SBCapNameType.ShiftClock, this.cb_ShiftClock, true);
            }
            catch (Exception ex)
            {
                //设置该控件显示为无效的
                SetParametesValid(SBCapNameType.ShiftClock, this.cb_ShiftClock, false);
                // A text that float.Parse rejects lands here. The control is marked invalid and
                // the exception message is shown.
                CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);//文本框输入控制
            }
        }

        /// <summary>
        /// 保存DCLK占空比
        /// </summary>
        private void SaveOccupy()
        {
            if (!_bInitControl)
            {
                try
                {
                    // The text is parsed as a float, so typed fractions pass here even though
                    // Validating later requires an integer.
                    float occupy;
                    if (float.TryParse(this.cb_Occupy.Text, out occupy))
                    {
                        // A parsed value outside 25 to 75 is stored as the nearest bound and the control is
                        // marked invalid.
                        if (occupy > 75 || occupy < 25)
                        {
                            occupy = occupy > 75 ? 75 : 25;
                            SetParametesValid(SBCapNameType.DclkHighRatio, this.cb_Occupy, false);
                        }
                        else
                        {
                            SetParametesValid(SBCapNameType.DclkHighRatio, this.cb_Occupy, true);
                        }
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.DclkHighRatio, this.cb_Occupy, false);
                        // Unparsable text leaves the stored duty cycle unchanged.
                        return;
                    }

                    if (this._scanBdProperty != null)
                    {
                        // The ratio is stored truncated to a byte, and DclkHigh is derived as
                        // ratio × unit cycle / 100, rounded by Convert.ToByte. For example, 50%
                        // with cycle 8 gives 4, and 25% with cycle 5 gives 1.25, which rounds to
                        // 1.
                        this._scanBdProperty.DclkHighRatio = (byte)(occupy);
                        byte dclkHigh = Convert.ToByte((occupy * _scanBdProperty.DclkUnitCycle) / 100f);//要求：四舍五入
                        // DclkHigh is capped at one below the unit cycle. For example, 75% of
                        // cycle 4 gives 3, and the cap min(3, 3) leaves it at 3.
                        dclkHigh = (byte)Math.Min(dclkHigh, this._scanBdProperty.DclkUnitCycle - 1);
                        this._scanBdProperty.DclkHigh = dclkHigh;
                    }
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 保存DCLK相位
        /// </summary>
        private void SavePhase()
        {
            if (!_bInitControl && this._scanBdProperty != null)
            {
                // SelectedIndex is -1 when nothing is selected, so the byte cast stores 255 in
                // that case.
                this._scanBdProperty.DclkPhase = (byte)this.cb_Phase.SelectedIndex;
            }
        }

        /// <summary>
        /// 初始化DCLK控件
        /// </summary>
        private void InitDClockControl()
        {
            if (this._scanBdProperty != null)
            {
                // Builds one list entry per divisor from 32 down to 4 of 125, shown with one
                // decimal. Divisor 32 gives "3.9" and divisor 8 gives "15.6". If two divisors
                // round to the same text, only the first (larger) divisor is kept.
                byte unitCycleMin = 4;
                byte unitCycleUnitMax = 32;
                this.cb_ShiftClock.Items.Clear();
                // This table is static, so clearing and refilling it here affects every instance
                // of this control.
                stc_ShiftClockUnitCycle.Clear();
                float tempClock;
                string sTempClock;
                //保留一位小数 
                for (int i = unitCycleUnitMax; i >= unitCycleMin; i--)
                {
                    tempClock = 125.0f / i;
                    sTempClock = tempClock.ToString("f1");
                    if (!cb_ShiftClock.Items.Contains(sTempClock))
                    {
                        this.cb_ShiftClock.Items.Add(sTempClock);
                        ShiftClockMapTable t = new ShiftClockMapTable();
                        t.Value = (byte)i;
                        t.UIValue = float.Parse(sTempClock);
                        stc_ShiftClockUnitCycle.Add(t);
                    }
                }
            }
        }

        /// <summary>
        /// 更新DCLK参数
        /// </summary>
        private void UpdateDClock()
        {
            // Looks the stored unit cycle up in the table and shows its text. A cycle that the
            // 4..32 table lacks, such as 40, falls through to the computed display below.
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                bool valid = false;
                for (int i = 0; i < stc_ShiftClockUnitCycle.Count; i++)
                {
                    if (stc_ShiftClockUnitCycle[i].Value == _scanBdProperty.DclkUnitCycle)
                    {
                        this.cb_ShiftClock.Text = stc_ShiftClockUnitCycle[i].UIValue.ToString("f1");
                        valid = true;
                        break;
                    }
                }
                if (!valid)
                {
                    //如果选中的值是自动获取的值，则无效，只显示不能修改
                    float clock = ClkAndPhase.Clock / (float)_scanBdProperty.DclkUnitCycle;
                    this.cb_ShiftClock.Text = clock.ToString("f1");
                    SetParametesValid(SBCapNameType.ShiftClock, this.cb_ShiftClock, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.ShiftClock, this.cb_ShiftClock, true);
                }
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 初始化DCLK相位的控件
        /// </summary>
        private void InitPhaseControl()
        {
            if (this._scanBdProperty != null)
            {
                this.cb_Phase.Items.Clear();
                // One phase per DCLK unit cycle; a cycle of 8 offers phases "0" to "7".
                for (byte i = 0; i < _scanBdProperty.DclkUnitCycle; i++)
                {
                    this.cb_Phase.Items.Add(i.ToString());
                }
            }
        }
        /// <summary>
        /// 更新视觉刷新频率
        /// </summary>
        private void UpdateRefreshRate()
        {
            this._bInitControl = true;
            if (this._scanBdProperty != null && this._senderProperty != null)
            {
                // The refresh rate shown is RefNumPerVs × multiplier × field rate. For example, 2
                // × 16 × 60 gives 1920.
                this.comboBox_RefreshRate.Text = (this._scanBdProperty.RefNumPerVs * REFRESH_MULTIPLY * _senderProperty.FieldRate).ToString();
            }
            this._bInitControl = false;
        }
        /// <summary>
        /// 更新灰度实现方式
        /// </summary>
        void UpdateGrayRealizeType()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            _bInitControl = true;
            // Items.Contains uses GrayRealizeDisplay.Equals, which compares only the realize type,
            // so the display name does not affect the match.
            GrayRealizeDisplay curItem = new GrayRealizeDisplay
                (_grayRealizeType
                , GrayRealizeName[(int)_grayRealizeType]
                );
            if (this.comboBox_grayRealType.Items.Contains(curItem))
            {
                this.comboBox_grayRealType.SelectedItem = curItem;
            }
            else
            {
                // A stored type that the list does not offer, such as HighRefreshRate, shows as
                // HighGrayExp. The property itself is not changed here.
                this.comboBox_grayRealType.SelectedItem = new GrayRealizeDisplay
                (GrayRealizeType.HighGrayExp
                , GrayRealizeName[(int)GrayRealizeType.HighGrayExp]
                );
            }
            // Setting SelectedItem can raise the combo box's change handler, which in turn resyncs
            // the line period. This call resyncs it again so the selection follows the stored
            // SubFields.
            UpdatePatrNumPerRef();
            _bInitControl = false;
        }
        /// <summary>
        /// 更新低灰度补偿参数
        /// </summary>
        private void UpdateLowGrayCompensation()
        {
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                bool isValidate = true;
                // The range 0..32 passed here replaces the Maximum of 7 set in the designer
                // whenever the stored value is within range. An out-of-range value widens the
                // range and is shown in red.
                SetValidateControl(this.numericUpDown_lowGrayCompensation, 0, 32, _scanBdProperty.LowGrayCompensation, ref isValidate);
                SetParametesValid(SBCapNameType.LowGrayCompensation, this.numericUpDown_lowGrayCompensation, isValidate);
                SetNumericUpDownControlValue(this.numericUpDown_lowGrayCompensation, _scanBdProperty.LowGrayCompensation);
            }
            _bInitControl = false;
        }

        /// <summary>
        /// 更新拍照黑场优化等级
        /// </summary>
        private void UpdateBlankOptimizationLevel()
        {
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                bool isValidate = true;
                // Valid levels are 1..31. A stored 0 widens Minimum to 0 and is flagged invalid.
                SetValidateControl(this.numericUpDown_BlankOptimizationLevel, 1, 31, _scanBdProperty.BlankOptimizationLevel, ref isValidate);
                SetParametesValid(SBCapNameType.BlankOptimizationLevel, this.numericUpDown_BlankOptimizationLevel, isValidate);
                SetNumericUpDownControlValue(this.numericUpDown_BlankOptimizationLevel, _scanBdProperty.BlankOptimizationLevel);
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新DCLK相位
        /// </summary>
        void UpdatePhase()
        {
            _bInitControl = true;
            if (this._scanBdProperty != null)
            {
                this.cb_Phase.Text = _scanBdProperty.DclkPhase.ToString();
                // A phase at or beyond the unit cycle, such as 8 with cycle 8, is shown but
                // flagged invalid.
                if (_scanBdProperty.DclkPhase >= _scanBdProperty.DclkUnitCycle)//16分屏也允许设置
                {
                    SetParametesValid(SBCapNameType.DclkPhase, this.cb_Phase, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkPhase, this.cb_Phase, true);
                }
            }
            _bInitControl = false;
        }
        /// <summary>
        /// 更新DCLK占空比
        /// </summary>
        private void UpdateOccupy()
        {
            this._bInitControl = true;
            if (this._scanBdProperty != null)
            {
                int occupy = _scanBdProperty.DclkHighRatio;
                this.cb_Occupy.Text = occupy.ToString();

                // These are the same 25..75 bounds that SaveOccupy and Validating enforce, so an
                // old stored value outside them is flagged until it is changed.
                if (occupy > 75 || occupy < 25)
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, this.cb_Occupy, false);
                }
                else
                {
                    SetParametesValid(SBCapNameType.DclkHighRatio, this.cb_Occupy, true);
                }
            }
            this._bInitControl = false;
        }


        /// <summary>
        /// 初始化灰度级数的控件
        /// </summary>
        private void InitPartNumPerRef()
        {
            cb_partNumPerRef.Items.Clear();
            // Alternate4Line has its own ten line periods. Every other mode gets the same 15
            // values as _origialPatrNumPerRefList, unfiltered. SaveGrayRealizeType applies the
            // filter later.
            if (this._grayRealizeType == GrayRealizeType.Alternate4Line)//如果是行交替的话，行周期是18,20,24,28,30,36,40,48,52,56
            {

                cb_partNumPerRef.Items.Add(18);
                cb_partNumPerRef.Items.Add(20);
                cb_partNumPerRef.Items.Add(24);
                cb_partNumPerRef.Items.Add(28);
                cb_partNumPerRef.Items.Add(30);
                cb_partNumPerRef.Items.Add(36);
                cb_partNumPerRef.Items.Add(40);
                cb_partNumPerRef.Items.Add(48);
                cb_partNumPerRef.Items.Add(52);
                cb_partNumPerRef.Items.Add(56);
            }
            else
            {
                cb_partNumPerRef.Items.Add(16);
                cb_partNumPerRef.Items.Add(20);
                cb_partNumPerRef.Items.Add(24);
                cb_partNumPerRef.Items.Add(28);
                cb_partNumPerRef.Items.Add(32);
                cb_partNumPerRef.Items.Add(36);
                cb_partNumPerRef.Items.Add(40);
                cb_partNumPerRef.Items.Add(44);
                cb_partNumPerRef.Items.Add(48);
                cb_partNumPerRef.Items.Add(52);
                cb_partNumPerRef.Items.Add(56);
                cb_partNumPerRef.Items.Add(64);
                cb_partNumPerRef.Items.Add(80);
                cb_partNumPerRef.Items.Add(128);
                cb_partNumPerRef.Items.Add(160);
            }
             

        }



        /// <summary>
        /// 初始化刷新倍率
        /// </summary>
        private void InitRefreshRateControl(int partNum)
        {
            comboBox_RefreshRate.Items.Clear();
            if (this._scanBdProperty != null && this._senderProperty != null)
            {
                // Offers 200 refresh rates, each a whole multiple of field rate × partNum. With 60
                // Hz and a line period of 16, the items are 960, 1920, … up to 192000.
                for (int i = 1; i <= 200; i++)     //由于gray_depth可能被修改，refnum也可能会被修改，修改refnum的时候，会调用界面更新
                {
                    comboBox_RefreshRate.Items.Add(i * this._senderProperty.FieldRate * partNum);//只是将界面显示与工具切换灰度以后一致
                }
                
            }
        }
        /// <summary>
        /// 初始化灰度级数的控件
        /// </summary>
        void InitGrayControl(GrayRealizeType grayRealize, bool selectedLast)
        {
            _bInitControl = true;
            // The old selection is read before the data source is cleared. If selectedLast is
            // true, it is restored at the end of this method.
            object selectedValue = this.comboBox_GrayScale.SelectedValue;
            _grayScaleDs.Clear();
            this.comboBox_GrayScale.DisplayMember = "Name";
            this.comboBox_GrayScale.ValueMember = "Data";
            // The gray-bit range depends on realize mode and line period. Alternate4Line with 18
            // gives 10..12, with 30 gives 11..12, and with 36 gives 10..15. HighGrayExp with 24
            // gives 10..16, and the default is 12..16.
            int minValue = 12;
            int maxValue = 16;
            if (grayRealize == GrayRealizeType.Alternate4Line)
            {
                maxValue = 15;
            }
            if (grayRealize == GrayRealizeType.HighGrayExp && _partNumPreRef == 24)
            {
                minValue = 10;
            }
            //必须是18,36 分屏数目，灰度级数才是10bit
            if (grayRealize == GrayRealizeType.Alternate4Line && (_partNumPreRef == 18 || _partNumPreRef == 36))
            {
                minValue = 10;
            }
            if (grayRealize == GrayRealizeType.Alternate4Line && _partNumPreRef == 30)
            {
                minValue = 11;
            }
            if (grayRealize == GrayRealizeType.Alternate4Line && ( _partNumPreRef == 18|| _partNumPreRef == 30))
            {
               
                    maxValue = 12;//18和30的时候，灰度级数没有16bit 的
                
            }
            for (int i = minValue; i <= maxValue; i++)
            {
                GrayLightScale grayTemp = null;
                string showStr = string.Empty;
                ComboBoxDataSet item = null;
                // Every entry uses STANDARD gray mode, so only the bit count differs between
                // items.
                grayTemp = new GrayLightScale(GrayModeType.STANDARD, (byte)i);
                showStr = GetGrayScaleDisplayString(grayTemp.GrayMode, grayTemp.GrayBit);
                item = new ComboBoxDataSet(showStr, grayTemp);
                _grayScaleDs.Add(item);

            }
            // Binding happens while _bInitControl is set, so the change event this raises reaches
            // the gray-scale handler, which ignores it.
            this.comboBox_GrayScale.DataSource = _grayScaleDs;
            _bInitControl = false;



            // _bInitControl is already cleared at this point, so restoring a selection here runs
            // the gray-scale handler and saves the gray depth.
            if (selectedValue != null && selectedLast)
            {
                int indexT = -1;
                for (int i = 0; i < _grayScaleDs.Count; i++)
                {
                    ComboBoxDataSet m = (ComboBoxDataSet)_grayScaleDs[i];
                    GrayLightScale tempV = (GrayLightScale)(m.Data);
                    if (tempV.Equals(selectedValue))
                    {
                        indexT = i;
                        break;
                    }
                }
                if (indexT != -1)
                {
                    this.comboBox_GrayScale.SelectedValue = selectedValue;
                }
                else
                {
                    // If the old depth is no longer offered, the second-to-last item is chosen.
                    // For 12..16 that is index 3, which is 15 bits. With fewer than two items, the
                    // binding's default stays.
                    int countT = this.comboBox_GrayScale.Items.Count;
                    if (countT >= 2)
                    {
                        this.comboBox_GrayScale.SelectedIndex = countT - 2;
                    }
                }
            }
            }
        /// <summary>
        /// 通过灰度实现的两个枚举量得到界面灰度级显示的字符串
        /// </summary>
        /// <param name="grayMode"></param>
        /// <param name="grayBit"></param>
        /// <returns></returns>
        private string GetGrayScaleDisplayString(GrayModeType grayMode, byte grayBit)
        {
            string resallt = "";
            if (grayMode == GrayModeType.STANDARD)
            {
                resallt = GrayModeName[(int)GrayModeType.STANDARD];
            }
            else if (grayMode == GrayModeType.CLASSIC_OE)
            {
                resallt = GrayModeName[(int)GrayModeType.CLASSIC_OE];
            }
            else if (grayMode == GrayModeType.LOW_LUMINANCE)
            {
                resallt = GrayModeName[(int)GrayModeType.LOW_LUMINANCE];
            }
            else if (grayMode == GrayModeType.HighGrayNow)
            {
                resallt = GrayModeName[(int)GrayModeType.HighGrayNow];
            }
            // Appends the level count 2^bits. For example, 12 bits gives "<mode name> 4096".
            return resallt + " " + (Math.Pow(2, grayBit)).ToString();
        }
    /// <summary>
    /// 添加灰度实现方式下拉菜单
    /// </summary>
    private void InitGrayRealizeType()
        {
            comboBox_grayRealType.Items.Clear();
            comboBox_grayRealType.DisplayMember = "DisplayName";

            // Only HighGrayExp and Alternate4Line are offered, and only after a scan-board
            // property is assigned. Before that the list stays empty.
            foreach (GrayRealizeType type in Enum.GetValues(typeof(GrayRealizeType)))
            {
                if (_scanBdProperty != null &&
                    (type == GrayRealizeType.HighGrayExp || type == GrayRealizeType.Alternate4Line))
                {
                    comboBox_grayRealType.Items.Add(
                        new GrayRealizeDisplay(type, GrayRealizeName[(int)type]));
                }
            }
        }
        /// <summary>
        /// 具体选中哪个行周期
        /// </summary>
        private void UpdatePatrNumPerRef()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            if (cb_partNumPerRef.Items.Count == 0)//避免出错
            {
                return;
            }
            // A SubFields value above the last item selects the last item. For example, 64 selects
            // 56 when the list ends at 56. A value not found in the list selects the first item.
            int maxItem = (int)cb_partNumPerRef.Items[cb_partNumPerRef.Items.Count - 1];
            if (this._scanBdProperty.SubFields > maxItem)
            {
                cb_partNumPerRef.SelectedIndex = cb_partNumPerRef.Items.Count - 1;
            }
            else
            {
                int index = this.cb_partNumPerRef.Items.IndexOf(this._scanBdProperty.SubFields);
                if (index == -1)
                {
                    cb_partNumPerRef.SelectedIndex = 0;
                }
                else
                {
                    cb_partNumPerRef.SelectedIndex = index;
                }
            }
        }
        /// <summary>
        /// 保存行周期数
        /// </summary>
        private void SavePartNumPerRef()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            // With nothing selected, 16 is used as the line period.
            int subFiledNum = 16;
            if (cb_partNumPerRef.SelectedItem == null)
            {
                subFiledNum = 16;
            }
            else
            {
                subFiledNum = (int)cb_partNumPerRef.SelectedItem;
            }
            this._partNumPreRef = subFiledNum;
            // The refresh index is kept across the list rebuild, so the same multiple stays
            // selected. For example, index 1 at 60 Hz goes from 1920 (×16) to 3840 (×32), and
            // SaveRefreshRate turns that back into RefNumPerVs 2.
            int refreshIndex = this.comboBox_RefreshRate.SelectedIndex;
            // The multiplier is set before the rebuild, because SaveRefreshRate runs on the
            // reselection below and divides by it.
            REFRESH_MULTIPLY = subFiledNum;
            //恢复刷新倍率
            InitRefreshRateControl(subFiledNum);

            this._scanBdProperty.SubFields = (byte)subFiledNum;
            this.comboBox_RefreshRate.SelectedIndex = refreshIndex;


            List<OEDiscriptionItem> discs;
            // If the OE description file cannot be loaded, an empty list is used and the sub-field
            // calculation continues.
            if (!OEDiscriptionFileCreator.LoadFromOEDiscriptionFile(ConstValue.NEW_OE_DISCRIPTION_FILENAME, out discs))
            {
                discs = new List<OEDiscriptionItem>();
            }
            this.OEDiscriptionItemList = discs;
            int newSubFields = this.cal.GetSubFieldNumPerRef(this._scanBdProperty.GrayDepth, this._scanBdProperty.GrayMode,
                                                            this._scanBdProperty.GrayRealize, this._scanBdProperty.LowGrayQuery,
                                                            this.OEDiscriptionItemList);
            List<byte> retSubFiels;
            // The computed sub-field count is split according to the selected line period, and
            // only the number of resulting parts is used.
            OEFileCreator.DivideSubFieldNumPerRef(newSubFields, subFiledNum, out retSubFiels);
            // All parts are cleared first, so parts beyond the new count read 0. The count is
            // capped at MAX_SUBFIELDPART_COUNT to stay inside the array.
            Array.Clear(this._scanBdProperty.SubFieldPart, 0, _scanBdProperty.SubFieldPart.Length);
            int subFieldPartLenth = retSubFiels.Count;
            subFieldPartLenth = Math.Min(subFieldPartLenth, MaxValue.MAX_SUBFIELDPART_COUNT);
            for (int i = 0; i < subFieldPartLenth; i++)
            {
                _scanBdProperty.SubFieldPart[i] = 2;//暂时行周期分区全部设成每分区2对。
            }
        }

        private void comboBox_RefreshRate_SelectedIndexChanged_2(object sender, EventArgs e)
        {
            // The refresh rate is saved before the capability is recomputed, so the capability
            // uses the new RefNumPerVs.
            SaveRefreshRate();
            UpdateCapability();
        }

        /// <summary>
        /// 保存视觉刷新频率
        /// </summary>
        private void SaveRefreshRate()
        {
            if (!_bInitControl)
            {
                try
                {
                    // Reverses UpdateRefreshRate's formula. For example, 1920 / 60 / 16 gives
                    // RefNumPerVs 2. A quotient that rounds to 0, such as 480 / 60 / 16, is raised
                    // to 1. A quotient above 255 makes Convert.ToByte throw, and the message is
                    // shown.
                    int value = int.Parse(this.comboBox_RefreshRate.Text);
                    if (this._senderProperty != null && this._scanBdProperty != null)
                    {
                        this._scanBdProperty.RefNumPerVs = Convert.ToByte(value / _senderProperty.FieldRate / REFRESH_MULTIPLY);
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
        /// 灰度模式发生变更后的处理，选中灰度种类的时候，发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_grayRealType_SelectedIndexChanged_1(object sender, EventArgs e)
        {
            // The realize type is saved first, which rebuilds the line-period list. The line
            // period is then resynced, and the gray list is rebuilt for the new type, keeping the
            // old depth if it is offered.
            SaveGrayRealizeType();
            UpdatePatrNumPerRef();
            InitGrayControl(this._scanBdProperty.GrayRealize, true);
        }
        /// <summary>
        /// 保存灰度实现方式
        /// </summary>
        void SaveGrayRealizeType()
        {
            if (this._bInitControl == false)
            {
                // While _isSetNewItem is set, the combo box is not read. The kept _grayRealizeType
                // is re-applied, so rebuilding the line-period list does not change the mode.
                if (this.comboBox_grayRealType.SelectedItem != null && _isSetNewItem == false)
                {
                    this._grayRealizeType = ((GrayRealizeDisplay)comboBox_grayRealType.SelectedItem).GrayRealizeType;
                }
                if (this._scanBdProperty == null)
                {
                    return;
                }

                this._scanBdProperty.GrayRealize = this._grayRealizeType;

                // The old index is kept, not the old value. For example, index 4 (32 in the full
                // list) becomes 30 after switching to Alternate4Line. An index past the end is
                // clamped to the last item.
                int indexOld = this.cb_partNumPerRef.SelectedIndex;
                this.cb_partNumPerRef.Items.Clear();
                if (_grayRealizeType == GrayRealizeType.Alternate4Line)//如果是行交替的话，行周期是18,20,24,28,30,36,40,48,52,56
                {
                    cb_partNumPerRef.Items.Add(18);
                    cb_partNumPerRef.Items.Add(20);
                    cb_partNumPerRef.Items.Add(24);
                    cb_partNumPerRef.Items.Add(28);
                    cb_partNumPerRef.Items.Add(30);
                    cb_partNumPerRef.Items.Add(36);
                    cb_partNumPerRef.Items.Add(40);
                    cb_partNumPerRef.Items.Add(48);
                    cb_partNumPerRef.Items.Add(52);
                    cb_partNumPerRef.Items.Add(56);
                }
                else
                {
                   setPartNumPerRefByList();
                }
                if (indexOld > this.cb_partNumPerRef.Items.Count - 1)
                {
                    this.cb_partNumPerRef.SelectedIndex = this.cb_partNumPerRef.Items.Count - 1;
                }
                else
                {
                    this.cb_partNumPerRef.SelectedIndex = indexOld;
                }

            }
        }

        //设置行周期值
        private void setPartNumPerRefByList()
        {

            // An empty filtered list (for example, before CheckDataIsOk has run, or when even 16
            // does not fit) falls back to the full 15-value list.
            if(this._newPatrNumPerRefList.Count > 0)
            {
                for (int i = 0; i < this._newPatrNumPerRefList.Count; i++)
                {
                    
                    cb_partNumPerRef.Items.Add(this._newPatrNumPerRefList[i]);
                }
            }
            else
            {
                for (int i = 0; i < this._origialPatrNumPerRefList.Count; i++)
                {
                    
                    cb_partNumPerRef.Items.Add(this._origialPatrNumPerRefList[i]);
                }
            }
        }

        /// <summary>
        /// 灰度级数发生变更后的处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox_GrayScale_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboBox_GrayScale.SelectedValue != null && !_bInitControl)
            {
                //如果选中的灰度等级需要的行周期，与现有的行周期不相符，需要报警，并且设置为无效

                if (_scanBdProperty.GrayRealize == GrayRealizeType.HighRefreshRate)
                {
                    bool isSuport = IsSupportCurrentSubFileld();
                    if (!isSuport)
                    {
                        SetParametesValid(SBCapNameType.RefNumPerVs, this.cb_partNumPerRef, false);
                        // An unsupported depth leaves GrayDepth unchanged and marks the line
                        // period invalid.
                        return;
                    }
                    else
                    {
                        SetParametesValid(SBCapNameType.RefNumPerVs, this.cb_partNumPerRef, true);
                    }
                }
                else
                {
                    SetParametesValid(SBCapNameType.SubFieldType, this.cb_partNumPerRef, true);
                }

                SaveGrayScale();
                UpdateCapability();
            }

        }


        /// <summary>
        /// 保存灰度级数
        /// </summary>
        private void SaveGrayScale()
        {
            if (!_bInitControl)
            {
                try
                {
                    // The selected value is the GrayLightScale bound in InitGrayControl. Its bit
                    // count and mode are written to GrayDepth and GrayMode.
                    GrayLightScale grayValue = (GrayLightScale)this.comboBox_GrayScale.SelectedValue;
                    this._grayBits = grayValue.GrayBit;
                    this._grayMode = grayValue.GrayMode;

                    this._scanBdProperty.GrayMode = this._grayMode;
                    this._scanBdProperty.GrayDepth = this._grayBits;
                }
                catch (Exception ex)
                {
                    CustomMessageBox.ShowCustomMessageBox(this.ParentForm, ex.Message);
                }
            }
        }

        /// <summary>
        /// 判断选中的灰度等级是否和当前的行周期符合
        /// 有些灰度和行周期不能同时满足，需要报警
        /// </summary>
        private bool IsSupportCurrentSubFileld()
        {
            // Besides returning a result, this method sets _grayBits and _grayMode from the
            // selected value.
            int subFileldIndex = (int)this.cb_partNumPerRef.SelectedItem;

            //选中的灰度
            GrayLightScale grayValue = (GrayLightScale)(this.comboBox_GrayScale.SelectedValue);
            this._grayBits = grayValue.GrayBit;
            this._grayMode = grayValue.GrayMode;
            //10bit和36行不支持同时设置
            if (this._grayBits == 10 && subFileldIndex == 36)
                return false;
            return true;
        }

        #endregion

        /// <summary>
        /// 低灰度补偿值发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_lowGrayCompensation_ValueChanged(object sender, EventArgs e)
        {
            // The new value is saved and re-validated before the capability is recomputed.
            SaveLowGrayCompensation();
            UpdateCapability();
        }
        /// <summary>
        /// 设置控件的值.
        /// 如果参数不正确，把前景色改为红色，并扩大控件的取值范围.
        /// </summary>
        /// <param name="ctrl">控件</param>
        /// <param name="minValue">控件可以显示的最小值</param>
        /// <param name="maxValue">控件可以显示的最大值</param>
        /// <param name="realValue">实际要显示的值</param>
        /// <param name="isValidate">值是否在范围内</param>
        private void SetValidateControl(System.Windows.Forms.Control ctrl, int minValue, int maxValue, int realValue, ref bool isValidate)
        {
            // A value above maxValue raises Maximum to that value, and a value below minValue
            // lowers Minimum. Either way the control turns red and isValidate becomes false. For
            // example, 40 with 0..32 makes Maximum 40. A value within range restores both bounds
            // and the black text.
            isValidate = true;
            NumericUpDown numCtrl = ctrl as NumericUpDown;

            if (numCtrl != null)
            {
                bool isOutofRange = false;
                NumericUpDown numUpDwCtrl = numCtrl;

                //判断上边界是否越界
                if (realValue > maxValue)
                {
                    numUpDwCtrl.Maximum = realValue;
                    isOutofRange = true;
                }

                //判断下边界是否越界
                else if (realValue < minValue)
                {
                    numUpDwCtrl.Minimum = realValue;
                    isOutofRange = true;
                }
                else
                {
                    numUpDwCtrl.Maximum = maxValue;
                    numUpDwCtrl.Minimum = minValue;
                }

                if (isOutofRange)
                {
                    numUpDwCtrl.ForeColor = Color.Red;
                    isValidate = false;
                }
                else
                {
                    numUpDwCtrl.ForeColor = Color.Black;
                }

                // Assigned only after the bounds are adjusted, so NumericUpDown does not throw for
                // a value outside its old range.
                numUpDwCtrl.Value = realValue;
            }
        }

        private bool CheckDataIsOk()
        {
            // Before both properties are assigned, nothing is filtered and true is returned.
            if (_senderProperty == null || _scanBdProperty == null)//发送卡属性开始就为NULL因为没有连接的时候，就没有参数吗
                return true;
            int shiftUnitNum = _scanBdProperty.ShiftUnitNum;
            if (_scanBdProperty.IsSymmetricalOutputMode)
            {
                // The halved or quartered count is kept in a local copy, and that value is what
                // GetPatrNumPerRef receives. For example, 256 with
                // symmetrical output becomes 128.
                shiftUnitNum = shiftUnitNum / 2;
            }

            // Three- or four-door layouts divide the count by 4 after any halving; 256 symmetric
            // with 4 doors goes 256 → 128 → 32.
            int doorCount = CustomTransform.GetDoorCountFromScanBdInfo(_scanBdProperty);
            if (doorCount == 3 || doorCount == 4)
            {
                shiftUnitNum = shiftUnitNum / 4;
            }
            // The result is the largest line period that fits the timing. Every listed period not
            // above it is kept. For a maximum of 61, that keeps 16 through 56 and drops 64 and
            // above.
            int subFields = GetPatrNumPerRef
                (_scanBdProperty.DclkUnitCycle, (int)(_scanBdProperty.StandardLedModuleProp.ScanType), _senderProperty.FieldRate,
                    shiftUnitNum);
            _newPatrNumPerRefList.Clear();
            //分割数不超过当前参数下可支持的最大值
            for (int i = 0; i < this._origialPatrNumPerRefList.Count; i++)
            {
                if (this._origialPatrNumPerRefList[i] <= subFields)
                {
                    _newPatrNumPerRefList.Add(this._origialPatrNumPerRefList[i]);
                }
            }

            // _isSetNewItem is set around the rebuild so that neither the line-period handler nor
            // SaveGrayRealizeType reads a selection from the combo boxes.
            _isSetNewItem = true;
            SaveGrayRealizeType();
            _isSetNewItem = false;
            return true;
        }

        /// <summary>
        /// 拍照黑场优化等级发生改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void numericUpDown_BlankOptimizationLevel_ValueChanged(object sender, EventArgs e)
        {
            if (this._scanBdProperty != null)
            {
                // The level is stored directly without re-validation. The capability is not
                // recomputed here.
                this._scanBdProperty.BlankOptimizationLevel = (byte)this.numericUpDown_BlankOptimizationLevel.Value;
            }
        }

        /// <summary>
        /// 根据DCLK周期、扫描数、场频和移位单元数计算可支持的最大分割数
        /// </summary>
        public static int GetPatrNumPerRef(int dclkUnitCycle, int scanCount, float vsFreq, int shiftUniNum)
        {
            // Takes the frame time in ms minus SUBDIFF, scales it by 1e6, divides by dclkUnitCycle
            // × 8 × (shift units + 4), subtracts 1, then divides by 2 × scan count. For example,
            // 60 Hz, cycle 8, 128 units and scan 16: 16616667 / 8448 − 1 ≈ 1965.9, divided by 32
            // gives 61.
            float framePeriod = 1000f / vsFreq;
            int partNum = (int)(((framePeriod - SUBDIFF) * 1e6f / (dclkUnitCycle * 8 * (shiftUniNum + 4)) - 1f) / (scanCount * 2));
            return partNum;
        }

        /// <summary>
        /// 保存低灰度补偿参数
        /// </summary>
        private void SaveLowGrayCompensation()
        {
            if (this._scanBdProperty != null)
            {
                // The value is stored first, then checked against 0..32, which widens the
                // control's range and turns it red if the value is outside.
                this._scanBdProperty.LowGrayCompensation = (byte)this.numericUpDown_lowGrayCompensation.Value;
                bool isValidate = false;
                SetValidateControl(this.numericUpDown_lowGrayCompensation, 0, 32, _scanBdProperty.LowGrayCompensation, ref isValidate);
                SetParametesValid(SBCapNameType.LowGrayCompensation, this.numericUpDown_lowGrayCompensation, isValidate);
            }
        }

        public override void Update18BitModel(bool isEnable18Bit)
        {
            // The 18-bit flag is written, and the capability is recomputed, which refreshes the
            // gray display through Update18BitUI.
            this._scanBdProperty.Enable18BitModel = isEnable18Bit;
            this.UpdateCapability();
        }

        public override void Update18BitUI()
        {
            if (this._scanBdProperty == null)
            {
                return;
            }
            if (this._scanBdProperty.Enable18BitModel)//支持18bit灰度设置的UI，刷新灰度
            {
                this.textBox_GrayScale.Visible = true;
                this.comboBox_GrayScale.Visible = false;

                // In 18-bit mode the read-only text box shows GrayDepth + 2, capped at 16. For
                // example, 12 shows 14 and 15 shows 16.
                this.textBox_GrayScale.Text = ((this._scanBdProperty.GrayDepth + 2) > 16 ? 16 : (this._scanBdProperty.GrayDepth + 2)).ToString();//灰度位数只能小于16
            }
            else
            {
                this.textBox_GrayScale.Visible = false;
                this.comboBox_GrayScale.Visible = true;
                if (this._grayScaleDs == null)
                {
                    return;
                }
                // Selects the item whose bit count equals the stored GrayDepth. If none matches,
                // the current selection is left as it is.
                for (int i = 0; i < this._grayScaleDs.List.Count; i++)
                {
                    int gray = ((GrayLightScale)((ComboBoxDataSet)this._grayScaleDs.List[i]).Data).GrayBit;
                    if (gray == this._scanBdProperty.GrayDepth)
                    {
                        this.comboBox_GrayScale.SelectedIndex = i;//这里存在控件绑定问题，每次刷新的时候，会重新实例化新的灰度级
                        break;
                    }
                }
            }
        }

        #region 自定义enum
        /// <summary>
        /// 灰度模式类型转换
        /// </summary>
        private sealed class GrayRealizeDisplay
        {
            /// <summary>
            /// 灰度实现方式
            /// </summary>
            public GrayRealizeType GrayRealizeType { set; get; }
            /// <summary>
            /// 界面显示的描述量
            /// </summary>
            public string DisplayName { set; get; }
            /// <summary>
            /// 构造函数
            /// </summary>
            /// <param name="realizeType"></param>
            /// <param name="displayName"></param>
            public GrayRealizeDisplay(GrayRealizeType realizeType, string displayName)
            {
                GrayRealizeType = realizeType;
                DisplayName = displayName;
            }

            /// <summary>
            /// Equality uses only the realize type, so an item built with another display name
            /// still matches in Items.Contains and SelectedItem.
            /// </summary>
            public override bool Equals(object obj)
            {
                if (!(obj is GrayRealizeDisplay))
                {
                    return false;
                }

                var other = (GrayRealizeDisplay)obj;

                if (other.GrayRealizeType == this.GrayRealizeType)
                {
                    return true;
                }

                return false;
            }

            public override int GetHashCode()
            {
                var hashCode = 1286200866;
                hashCode = hashCode * -1521134295 + GrayRealizeType.GetHashCode();
                hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(DisplayName);
                return hashCode;
            }
        }
        /// <summary>
        /// Static, so every instance reads and rebuilds this same frequency-to-cycle table.
        /// </summary>
        static List<ShiftClockMapTable> stc_ShiftClockUnitCycle = new List<ShiftClockMapTable>();
        #endregion

        bool ICapabilityUserControl.IsUseDSignal
        {
            // The explicit interface member passes reads and writes straight to the base class
            // property.
            get => base.IsUseDSignal;
            set => base.IsUseDSignal = value;
        }
    }
}
