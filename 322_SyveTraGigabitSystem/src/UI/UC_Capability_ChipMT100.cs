/*
 * Edits the timing settings of the MT100 chip and keeps the scan board's capacity in step with
 * them. The ScanBdProperty and SenderProperty setters store their objects and call
 * UpdateParameters, which loads the controls from the chip property and then recomputes capacity.
 * Each edit of a spin box writes its value into the shared chip property and calls
 * UpdateCapability. That method runs only once both properties are set, derives the low times,
 * refreshes the nanosecond labels, checks validity and raises CapValueChanged.
 */
using System.Collections;
using System.Windows.Forms;
using System;

using SyveTra.GigabitSystem.ChipDataClass;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// 芯片MT100容量
    /// </summary>
    public partial class UC_Capability_ChipMT100 : SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base, SyveTra.GigabitSystem.UI.NewChip.ICapabilityUserControl
    {
        /// <summary>
        /// 芯片基本信息
        /// </summary>
        private ChipMT100Info _chipInfo;
        /// <summary>
        /// 点确认当前点的扫描板属性的备份
        /// </summary>
        private SyveTra.GigabitSystem.Common.ScanBoardProperty _scanBdProperty;

        private SyveTra.GigabitSystem.Common.SenderProperty _senderProperty;

        private SyveTra.GigabitSystem.UI.NewChip.ClockAndPhaseValue _clkAndPhase;

        /// <summary>
        /// 驱动芯片可选参数集合
        /// </summary>
        protected Hashtable _hsTable;

        /// <summary>
        /// Reads straight from the chip info built in the constructor; its values reflect the last
        /// UpdateCapability run.
        /// </summary>
        public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return this._chipInfo.ScanBdCap;
            }
        }

        public SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProperty
        {
            set
            {
                // The object is kept by reference, so every later edit in this control changes the
                // caller's scan board property directly.
                this._scanBdProperty = value;
                // A missing chip property, or one of another chip type, is replaced here so that
                // the value-changed handlers always find one to write into.
                if (!(_scanBdProperty.ChipPropey is ChipMT100RGBVExtendProperty))
                {
                    _scanBdProperty.ChipPropey = new ChipMT100RGBVExtendProperty();
                }
                // Reloads the controls and, if the sender property is also set, recomputes
                // capacity.
                UpdateParameters();
            }
        }

        public SyveTra.GigabitSystem.Common.SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                // Until ScanBdProperty is set this does nothing, since both InitParamsValue and
                // UpdateCapability need it.
                UpdateParameters();
            }
        }

        public SyveTra.GigabitSystem.UI.NewChip.ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }
        /// <summary>
        /// 扫描板容量属性更改事件
        /// </summary>
        public event EventHandler CapValueChanged;
        /// <summary>
        /// 检查扫描板容量的参数是否合法
        /// </summary>
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        public UC_Capability_ChipMT100()
        {
            InitializeComponent();
            // Same chip type code that UC_MT100AutoSetStepHome.SelectChipType reports.
            ChipType = new SyveTra.GigabitSystem.Common.ChipType(303);
            _chipInfo = new ChipDataClass.ChipMT100Info();
        }

        #region UI操作初始化
        /// <summary>
        /// 更新扫描板的参数和容量
        /// </summary>
        public virtual void UpdateParameters()
        {
            // Controls are loaded first, so the capacity step reads the new spin-box values.
            InitParamsValue();
            UpdateCapability();
        }

        /// <summary>
        /// 保存参数设置值
        /// </summary>
        public void SaveParameter()
        {

        }
        #endregion

        #region 事件

        private void UC_Capability_DriverChip3001_Load(object sender, EventArgs e)
        {

        }

        #endregion

        #region 扫描板容量
        /// <summary>
        /// 更新扫描板的容量
        /// </summary>
        public virtual void UpdateCapability()
        {
            // With either property missing, nothing is updated and no event is raised.
            if (this._scanBdProperty != null && this._senderProperty != null)
            {
                // Passes the whole scan board property plus the sender's field rate to the chip's
                // capacity object.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                ChipMT100RGBVExtendProperty extProperty = new ChipMT100RGBVExtendProperty();
                ChipMT100RGBVExtendProperty temp = this._scanBdProperty.ChipPropey as ChipMT100RGBVExtendProperty;
                if (temp != null)
                {
                    extProperty = temp;
                }
                // The low time is the cycle minus the high time; a one-code cycle of 10 with T1H 4
                // shows 6.
                this.textBox_T1L.Text = (extProperty.OneCodeCycle - extProperty.T1H).ToString();
                this.textBox_T0L.Text = (extProperty.ZeroCodeCycle - extProperty.T0H).ToString();
               
                // Must follow the text-box updates, because UpdateLabelsValue parses the low times
                // back out of those boxes.
                UpdateLabelsValue();
                ChexkParamsIsValid();

                //通知外界扫描板容量属性已更改
                if (this.CapValueChanged != null)
                {
                    // Raised after every successful recompute, including those caused by each
                    // single spin-box edit.
                    this.CapValueChanged(this, new System.EventArgs());
                }
            }
        }
        #endregion

        #region 响应界面交互
        /// <summary>
        /// 初始化各个参数的值
        /// </summary>
        private void InitParamsValue()
        {
            // Without a scan board property the controls keep their current values.
            if (this._scanBdProperty == null)
            {
                return;
            }
            ChipMT100RGBVExtendProperty extProperty = new ChipMT100RGBVExtendProperty();
            // The fallback object keeps the controls fillable even if the chip property is of
            // another type.
            ChipMT100RGBVExtendProperty temp = this._scanBdProperty.ChipPropey as ChipMT100RGBVExtendProperty;
            if (temp != null)
            {
                extProperty = temp;
            }
            SetNumericUpDownControlValue(this.numericUpDown_OneCodeCycle, extProperty.OneCodeCycle);
            SetNumericUpDownControlValue(this.numericUpDown_ZeroCodeCycle, extProperty.ZeroCodeCycle);
            SetNumericUpDownControlValue(this.numericUpDown_T1H, extProperty.T1H);
            SetNumericUpDownControlValue(this.numericUpDown_T0H, extProperty.T0H);
            this.textBox_T1L.Text = (extProperty.OneCodeCycle - extProperty.T1H).ToString();
            this.textBox_T0L.Text = (extProperty.ZeroCodeCycle - extProperty.T0H).ToString();
            // Gray depth comes from the scan board property and is only shown, the box being
            // disabled.
            this.textBox_GrayDepth.Text = this._scanBdProperty.GrayDepth.ToString();
           
            UpdateLabelsValue();
            ChexkParamsIsValid();
        }

        /// <summary>
        /// 检查各个参数设置是否合法。
        /// </summary>
        private void ChexkParamsIsValid()
        {
            // 周期
            bool isLegal = numericUpDown_OneCodeCycle.Value > numericUpDown_T1H.Value;
            // Both controls of a pair get the same flag, since the rule ties them together: cycle
            // 10 with high time 10 fails and marks both cycle and T1H.
            SetParametesValid(SBCapNameType.OneCodeCycle, numericUpDown_OneCodeCycle, isLegal);
            SetParametesValid(SBCapNameType.T1H, numericUpDown_T1H, isLegal);
            
            // 周期
            isLegal = numericUpDown_ZeroCodeCycle.Value > numericUpDown_T0H.Value;
            SetParametesValid(SBCapNameType.ZeroCodeCycle, numericUpDown_ZeroCodeCycle, isLegal);
            SetParametesValid(SBCapNameType.T0H, numericUpDown_T0H, isLegal);
        }

        #endregion

        #region 参数显示值

        private void UpdateLabelsValue()
        {
            UpdateLabelValue(label_OneCodeCycleValue, (int)numericUpDown_OneCodeCycle.Value);
            UpdateLabelValue(label_T1HValue, (int)numericUpDown_T1H.Value);
            // Convert.ToInt32 reads the text written just before by InitParamsValue or
            // UpdateCapability.
            UpdateLabelValue(label_T1LValue, Convert.ToInt32(textBox_T1L.Text));

            UpdateLabelValue(label_ZeroCodeCycleValue, (int)numericUpDown_ZeroCodeCycle.Value);
            UpdateLabelValue(label_T0HValue, (int)numericUpDown_T0H.Value);
            UpdateLabelValue(label_T0LValue, Convert.ToInt32(textBox_T0L.Text));
        }

        private void UpdateLabelValue(Label label, int val)
        {
            // Each unit is 8 ns, so a value of 3 gives the text "* 8 = 24ns".
            int timeNs = val * 8;
            label.Text = string.Format(@"* 8 = {0}ns", timeNs);
        }

        #endregion


        #region 参数调整响应

        /// <summary>
        /// 一码周期值改变
        /// </summary>
        private void numericUpDown_OneCodeCycle_ValueChanged(object sender, System.EventArgs e)
        {
            // The property setter always puts this chip's property in place, so this cast does not
            // give null. These handlers also fire while InitParamsValue loads the
            // controls, so the property must already be set by then.
            ChipMT100RGBVExtendProperty extProperty = this._scanBdProperty.ChipPropey as ChipMT100RGBVExtendProperty;
            extProperty.OneCodeCycle = (ushort)this.numericUpDown_OneCodeCycle.Value;
            // UpdateCapability does not write back to the spin boxes, so this does not retrigger
            // the handler.
            UpdateCapability();
        }

        /// <summary>
        /// T1H的值改变
        /// </summary>
        private void numericUpDown_T1H_ValueChanged(object sender, System.EventArgs e)
        {
            ChipMT100RGBVExtendProperty extProperty = this._scanBdProperty.ChipPropey as ChipMT100RGBVExtendProperty;
            extProperty.T1H = (ushort)this.numericUpDown_T1H.Value;
            UpdateCapability();
        }

        /// <summary>
        /// 零码周期改变
        /// </summary>
        private void numericUpDown_ZeroCodeCycle_ValueChanged(object sender, System.EventArgs e)
        {
            ChipMT100RGBVExtendProperty extProperty = this._scanBdProperty.ChipPropey as ChipMT100RGBVExtendProperty;
            extProperty.ZeroCodeCycle = (ushort)this.numericUpDown_ZeroCodeCycle.Value;
            UpdateCapability();
        }

        /// <summary>
        /// T0H改变
        /// </summary>
        private void numericUpDown_T0H_ValueChanged(object sender, System.EventArgs e)
        {
            ChipMT100RGBVExtendProperty extProperty = this._scanBdProperty.ChipPropey as ChipMT100RGBVExtendProperty;
            extProperty.T0H = (ushort)this.numericUpDown_T0H.Value;
            UpdateCapability();
        }
        #endregion

        #region 辅助参数
        /// <summary>
        /// Explicit interface member that forwards reads and writes to the base class property.
        /// </summary>
        bool NewChip.ICapabilityUserControl.IsUseDSignal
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
        #endregion
    }
}
