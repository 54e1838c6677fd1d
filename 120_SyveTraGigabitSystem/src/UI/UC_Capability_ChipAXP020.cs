/*
 * Edits the timing and interface settings held in a ChipAXP020RGBVExtendProperty inside a
 * ScanBoardProperty, and shows the derived low times and nanosecond values. The ScanBdProperty
 * setter puts that property object in place, and both setters call UpdateParameters, which loads
 * the combo boxes and numeric controls from it. Control handlers write each edit straight back
 * into the same object. T1H and T0H edits, including T1H moves caused by a speed change, run
 * UpdateCapability, which recomputes low times, labels and validity marks and raises
 * CapValueChanged. ScanBdProperty must be set before SenderProperty or any control event, because
 * those paths read _scanBdProperty without a null check.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Nova.Windows.Forms;


using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;

using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using Nova.IO.Port;

namespace SyveTra.GigabitSystem.UI
{
    public partial class UC_Capability_ChipAXP020 : UC_Capability_Base, ICapabilityUserControl
    {
        //芯片信息
        private ChipAXP020Info _chipInfo;

        //扫描板参数
        private ScanBoardProperty _scanBdProperty;
        //发送卡参数
        private SenderProperty _senderProperty;
        //时钟和相位值
        private SyveTra.GigabitSystem.UI.NewChip.ClockAndPhaseValue _clkAndPhase;

        protected Hashtable _hsTable;

        private IContainer components = null;
        private Label label_GrayDepth;
        private Label label_OneCodeCycle;
        private Label label_ZeroCodeCycle;
        private Label label_T1H;
        private Label label_T1L;
        private Label label_T0H;
        private Label label_T0L;
        private NumericUpDown numericUpDown_T1H;
        private TextBox textBox_T1L;
        private ContextMenuStrip contextMenuStrip1;
        private TextBox textBox_T0L;
        private TextBox textBox_GrayDepth;
        private Label label_OneCodeCycleValue;
        private Label label_T1HValue;
        private Label label_ZeroCodeCycleValue;
        private Label label_T0HValue;
        private Label label_T1LValue;
        private Label label_T0LValue;
        private Label label_BTLRange;
        private TextBox textBox_BTL;
        private Label label_BTL;
        private NumericUpDown numericUpDown_T0H;
        private NumericUpDown NumericUpDown_BrightnessControl;
        private Label label_BrightnessControl;
        private Nova.Control.ComboBoxWithTooltip comboBox_Intertype;
        private Label label_Intertype;
        private Label label_InterSpeed;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_InterSpeed;
        private Label label_BitColor;
        private Nova.Control.ComboBoxWithTooltip comboBoxWithTooltip_BitColor;


        /// <summary>
        /// Returns the capability object that UpdateCapability refreshes from the scan board and
        /// sender settings.
        /// </summary>
        public IScanBoardNewCapability ScanBdCapability
        {
            get {  return _chipInfo.ScanBdCap; }
        }

        public ScanBoardProperty ScanBdProperty
        {
            // Replaces any chip property of another type with a fresh AXP020 one, so every later
            // cast in this class finds the expected type. A non-null value is required, since its
            // ChipPropey is read first.
            set
            {
                _scanBdProperty = value;
                //增加扩展属性
                if (!(value.ChipPropey is ChipAXP020RGBVExtendProperty))
                {
                    _scanBdProperty.ChipPropey = new ChipAXP020RGBVExtendProperty();
                }
                UpdateParameters();
            }
        }

        public SenderProperty SenderProperty
        {
            // If ScanBdProperty has not been set yet, UpdateParameters fails in InitParamsValue,
            // which reads _scanBdProperty unguarded.
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        public SyveTra.GigabitSystem.UI.NewChip.ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }


     
        /// <summary>
        /// Raised only at the end of UpdateCapability, so brightness, interface type and bit colour
        /// edits do not raise it.
        /// </summary>
        public event EventHandler CapValueChanged;


      
        public bool IsParametersValidate
        {
            get { return IsAllParasValid(); }
        }

        public UC_Capability_ChipAXP020()
        {
            InitializeComponent();

            ChipType = new Common.ChipType(321, false);

            _chipInfo = new ChipAXP020Info();
        }

        /// <summary>
        /// Update18BitUI runs last because InitParamsValue writes the raw gray depth, and this call
        /// replaces it with the 18-bit adjusted value.
        /// </summary>
        public virtual void UpdateParameters()
        {
            InitParamsValue();
            UpdateCapability();
            Update18BitUI();
        }

        
        public void SaveParameter()
        {
      
        }

        private void UC_Capability_DriverChip3001_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Does nothing until both properties are set. When the ScanBdProperty setter runs first,
        /// this step is skipped, and it first takes effect when SenderProperty arrives.
        /// </summary>
        public virtual void UpdateCapability()
        {
            if ((_scanBdProperty != null) && (_senderProperty != null))
            {
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                ChipAXP020RGBVExtendProperty ChipPropey = new ChipAXP020RGBVExtendProperty();
                ChipAXP020RGBVExtendProperty tempPropey = _scanBdProperty.ChipPropey as ChipAXP020RGBVExtendProperty;
                if (tempPropey != null)
                {
                    ChipPropey = tempPropey;
                }

                // Low time is the cycle minus the high time, in the same count units. For example,
                // a cycle of 250 with T1H 200 shows T1L 50.
                textBox_T1L.Text = (ChipPropey.OneCodeCycle - ChipPropey.T1H).ToString();
                textBox_T0L.Text = (ChipPropey.OneCodeCycle - ChipPropey.T0H).ToString();


                Update18BitUI();

                UpdateLabelsValue();

                ChexkParamsIsValid();

                if (this.CapValueChanged != null)
                {
                    this.CapValueChanged(this, new EventArgs());
                }
            }
        }

        /// <summary>
        /// Adds 2 to the gray depth in 18-bit mode and caps the result at 16. For example, 14 shows
        /// 16, and 15 also shows 16 rather than 17.
        /// </summary>
        public override void Update18BitUI()
        {
            if (this._scanBdProperty == null) return;

            int newValue = this._scanBdProperty.Enable18BitModel ? 2 : 0;
            textBox_GrayDepth.Text = ((this._scanBdProperty.GrayDepth + newValue) > 16 ? 16 : this._scanBdProperty.GrayDepth + newValue).ToString();
        }
  
        /// <summary>
        /// Items are cleared first, so repeated calls do not duplicate them. Their order matches
        /// the byte indexes stored in InterType, InterSpeed and ColorOfBit.
        /// </summary>
        private void InitCombox()
        {
            comboBox_Intertype.Items.Clear();
            comboBox_Intertype.Items.Add("Din Only");
            comboBox_Intertype.Items.Add("Din+Data_IN");
            comboBox_Intertype.Items.Add("4DIN+60DATA_IN");

            comboBoxWithTooltip_InterSpeed.Items.Clear();
            comboBoxWithTooltip_InterSpeed.Items.Add("250KHZ");
            comboBoxWithTooltip_InterSpeed.Items.Add("500KHZ");
            comboBoxWithTooltip_InterSpeed.Items.Add("900KHZ");       
            comboBoxWithTooltip_InterSpeed.Items.Add("1.8MHZ");

            comboBoxWithTooltip_BitColor.Items.Clear();
            comboBoxWithTooltip_BitColor.Items.Add("8bits");
            comboBoxWithTooltip_BitColor.Items.Add("12bits");
        }


        /// <summary>
        /// Loads every control from the chip property. Setting the controls fires their handlers,
        /// which write the same values back and may run UpdateCapability.
        /// </summary>
        private void InitParamsValue()
        {
            ChipAXP020RGBVExtendProperty ChipPropey = new ChipAXP020RGBVExtendProperty();
            ChipAXP020RGBVExtendProperty tempPropey =  _scanBdProperty.ChipPropey as ChipAXP020RGBVExtendProperty;
            if (tempPropey != null)
            {
                ChipPropey = tempPropey;
            }
            
            InitCombox();


            // The items were just cleared, so each assignment changes the index and fires that
            // box's SelectedIndexChanged handler. The speed handler resets OneCodeCycle and sets
            // the T1H control to the cycle minus T0H. When that changes the control, it also
            // writes T1H back, so the stored T1H is kept and restored before it is read below.
            var savedT1H = ChipPropey.T1H;
            comboBox_Intertype.SelectedIndex = ChipPropey.InterType;
            comboBoxWithTooltip_InterSpeed.SelectedIndex = ChipPropey.InterSpeed;
            ChipPropey.T1H = savedT1H;
            // The bit colour handler only stores ColorOfBit, so this assignment has no side
            // effects on the timings.
            comboBoxWithTooltip_BitColor.SelectedIndex = ChipPropey.ColorOfBit;

            //T1H
            SetNumericUpDownControlValue(numericUpDown_T1H, ChipPropey.T1H);            
            //T0H
            SetNumericUpDownControlValue(numericUpDown_T0H, ChipPropey.T0H);
            //T1L
            textBox_T1L.Text = (ChipPropey.OneCodeCycle - ChipPropey.T1H).ToString();

            //T0L
            textBox_T0L.Text = (ChipPropey.OneCodeCycle - ChipPropey.T0H).ToString();
            //灰度级数
            textBox_GrayDepth.Text = _scanBdProperty.GrayDepth.ToString();


            // The brightness handler stores the value as a byte; the control's maximum of 63 keeps
            // it in range.
            SetNumericUpDownControlValue(NumericUpDown_BrightnessControl, ChipPropey.BrightnessControl);
            //结果值的标签
            UpdateLabelsValue();
            //检测参数是否有效
            ChexkParamsIsValid();

          
        }

       
        /// <summary>
        /// Marks T1H valid only when it is below the cycle and above 70% of it. With a cycle of
        /// 250, T1H 200 (0.8) passes and 175 (exactly 0.7) fails. T0H must be below the cycle and
        /// under 30% of it, so 50 (0.2) passes and 75 (0.3) fails. Neither check passes with a zero
        /// cycle, because the control values are never below zero.
        /// </summary>
        private void ChexkParamsIsValid()
        {
            // This cast must succeed. The ScanBdProperty setter supplies an AXP020 property
            // whenever ChipPropey is not one.
            float OneCodeCycle =(_scanBdProperty.ChipPropey as ChipAXP020RGBVExtendProperty).OneCodeCycle;  //周期

            float t1h = Convert.ToSingle(this.numericUpDown_T1H.Value);
            float t0H = Convert.ToSingle(this.numericUpDown_T0H.Value);

            //检查T1H是否符合规则
            bool isT1HValid = t1h < OneCodeCycle && t1h / OneCodeCycle > 0.7;
            //设置T1H组的可用性
            SetParametesValid(SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base.SBCapNameType.T1H, this.numericUpDown_T1H, isT1HValid);

            //检查T0H是否符合规则
            bool isT0HValid = t0H < OneCodeCycle && t0H / OneCodeCycle < 0.3;
            //设置T0H组的可用性
            SetParametesValid(SyveTra.GigabitSystem.UI.NewChip.UC_Capability_Base.SBCapNameType.T0H, this.numericUpDown_T0H, isT0HValid);
        }

        /// <summary>
        /// Relies on the T1L and T0L boxes already holding integer text. UpdateCapability and
        /// InitParamsValue write that text before calling this.
        /// </summary>
        private void UpdateLabelsValue()
        {
            UpdateLabelValue(this.label_T1HValue, (int)this.numericUpDown_T1H.Value);
            UpdateLabelValue(this.label_T1LValue, Convert.ToInt32(this.textBox_T1L.Text));
            UpdateLabelValue(this.label_T0HValue, (int)this.numericUpDown_T0H.Value);
            UpdateLabelValue(this.label_T0LValue, Convert.ToInt32(this.textBox_T0L.Text));
        }


        /// <summary>
        /// Shows a count of 8 ns units in nanoseconds. For example, 3 becomes "* 8 = 24ns".
        /// </summary>
        private void UpdateLabelValue(Label label, int val)
        {
            int oneHClkNs = val * 8;
            label.Text =  "* 8 = " + oneHClkNs + "ns";
        }




     
        /// <summary>
        /// The control's range of 0 to 769 fits the ushort cast. Besides user edits, this also runs
        /// when the speed handler recomputes T1H.
        /// </summary>
        private void numericUpDown_T1H_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipAXP020RGBVExtendProperty).T1H = (ushort)numericUpDown_T1H.Value;
           
            UpdateCapability();
        }

        /// <summary>
        /// Stores T0H and reruns UpdateCapability, so T0L, its label and the validity marks follow
        /// the edit.
        /// </summary>
        private void numericUpDown_T0H_ValueChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipAXP020RGBVExtendProperty).T0H = (ushort)numericUpDown_T0H.Value;

            UpdateCapability();
        }




        /// <summary>
        /// Only stores the value; no recalculation or CapValueChanged follows.
        /// </summary>
        private void NumericUpDown_BrightnessControl_ValueChanged(object sender, EventArgs e)
        {
            //模型属性
            (_scanBdProperty.ChipPropey as ChipAXP020RGBVExtendProperty).BrightnessControl = (byte)NumericUpDown_BrightnessControl.Value;
        }

        /// <summary>
        /// Stores the selected index as the interface type; the item order set in InitCombox
        /// defines its meaning.
        /// </summary>
        private void comboBox_Intertype_SelectedIndexChanged(object sender, EventArgs e)
        {
            //模型属性
            (_scanBdProperty.ChipPropey as ChipAXP020RGBVExtendProperty).InterType = (byte)comboBox_Intertype.SelectedIndex;
        }

        /// <summary>
        /// Sets the cycle length for the chosen speed, then moves T1H to the cycle minus T0H,
        /// clamped at 0. Setting the T1H control fires its handler, which stores T1H and runs
        /// UpdateCapability. With T0H 50 at 500 kHz, T1H becomes 200.
        /// </summary>
        private void comboBoxWithTooltip_InterSpeed_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChipAXP020RGBVExtendProperty ChipPropey = new ChipAXP020RGBVExtendProperty();
            ChipAXP020RGBVExtendProperty tempPropey = _scanBdProperty.ChipPropey as ChipAXP020RGBVExtendProperty;
            if (tempPropey != null)
            {
                ChipPropey = tempPropey;
            }

            int selectIndex = comboBoxWithTooltip_InterSpeed.SelectedIndex;
            switch (selectIndex)
            {
                // Cycles are in 8 ns counts, as UpdateLabelValue shows: 500 × 8 = 4000 ns and 250
                // × 8 = 2000 ns, matching the first two labels.
                case 0://250kHZ
                    label_OneCodeCycleValue.Text = label_ZeroCodeCycleValue.Text = "4000ns";
                    ChipPropey.OneCodeCycle = 500;
                    numericUpDown_T1H.Value = Math.Max(0, ChipPropey.OneCodeCycle - ChipPropey.T0H);
                    break;
                case 1://500kHZ
                    label_OneCodeCycleValue.Text = label_ZeroCodeCycleValue.Text = "2000ns";
                    ChipPropey.OneCodeCycle = 250;
                    numericUpDown_T1H.Value = Math.Max(0, ChipPropey.OneCodeCycle - ChipPropey.T0H);
                    break;
                case 2://900kHZ
                    label_OneCodeCycleValue.Text = label_ZeroCodeCycleValue.Text = "1111ns";
                    ChipPropey.OneCodeCycle = 138;
                    numericUpDown_T1H.Value = Math.Max(0, ChipPropey.OneCodeCycle - ChipPropey.T0H);
                    break;
                case 3://1.8MHZ
                    label_OneCodeCycleValue.Text = label_ZeroCodeCycleValue.Text = "556ns";
                    ChipPropey.OneCodeCycle = 69;
                    numericUpDown_T1H.Value = Math.Max(0, ChipPropey.OneCodeCycle - ChipPropey.T0H);
                    break;
  
                // An index outside 0 to 3 leaves the cycle, labels and T1H unchanged.
                default:
                    break;
            }
            (_scanBdProperty.ChipPropey as ChipAXP020RGBVExtendProperty).InterSpeed = (byte)comboBoxWithTooltip_InterSpeed.SelectedIndex;
        }

        private void comboBoxWithTooltip_BitColor_SelectedIndexChanged(object sender, EventArgs e)
        {
            (_scanBdProperty.ChipPropey as ChipAXP020RGBVExtendProperty).ColorOfBit = (byte)comboBoxWithTooltip_BitColor.SelectedIndex;
        }   

        #region Component Designer generated code


        /// <summary>
        /// Disposes the designer container, which owns the context menu, before base disposal.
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
        /// Each numeric control's Value is set before its ValueChanged handler is attached, so
        /// construction fires none of the handlers. Firing them would dereference _scanBdProperty
        /// while it is still null. The combo boxes receive no items here; InitCombox fills them
        /// later.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.label_GrayDepth = new System.Windows.Forms.Label();
            this.label_OneCodeCycle = new System.Windows.Forms.Label();
            this.label_ZeroCodeCycle = new System.Windows.Forms.Label();
            this.label_T1H = new System.Windows.Forms.Label();
            this.label_T1L = new System.Windows.Forms.Label();
            this.label_T0H = new System.Windows.Forms.Label();
            this.label_T0L = new System.Windows.Forms.Label();
            this.numericUpDown_T1H = new System.Windows.Forms.NumericUpDown();
            this.textBox_T1L = new System.Windows.Forms.TextBox();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textBox_T0L = new System.Windows.Forms.TextBox();
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.label_OneCodeCycleValue = new System.Windows.Forms.Label();
            this.label_T1HValue = new System.Windows.Forms.Label();
            this.label_ZeroCodeCycleValue = new System.Windows.Forms.Label();
            this.label_T0HValue = new System.Windows.Forms.Label();
            this.label_T1LValue = new System.Windows.Forms.Label();
            this.label_T0LValue = new System.Windows.Forms.Label();
            this.label_BTLRange = new System.Windows.Forms.Label();
            this.textBox_BTL = new System.Windows.Forms.TextBox();
            this.label_BTL = new System.Windows.Forms.Label();
            this.numericUpDown_T0H = new System.Windows.Forms.NumericUpDown();
            this.NumericUpDown_BrightnessControl = new System.Windows.Forms.NumericUpDown();
            this.label_BrightnessControl = new System.Windows.Forms.Label();
            this.comboBox_Intertype = new Nova.Control.ComboBoxWithTooltip();
            this.label_Intertype = new System.Windows.Forms.Label();
            this.label_InterSpeed = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_InterSpeed = new Nova.Control.ComboBoxWithTooltip();
            this.label_BitColor = new System.Windows.Forms.Label();
            this.comboBoxWithTooltip_BitColor = new Nova.Control.ComboBoxWithTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T1H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T0H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_BrightnessControl)).BeginInit();
            this.SuspendLayout();
            // 
            // label_GrayDepth
            // 
            this.label_GrayDepth.AutoEllipsis = true;
            this.label_GrayDepth.Location = new System.Drawing.Point(17, 13);
            this.label_GrayDepth.Name = "label_GrayDepth";
            this.label_GrayDepth.Size = new System.Drawing.Size(84, 20);
            this.label_GrayDepth.TabIndex = 139;
            this.label_GrayDepth.Text = "灰度级数：";
            this.label_GrayDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_OneCodeCycle
            // 
            this.label_OneCodeCycle.AutoEllipsis = true;
            this.label_OneCodeCycle.Location = new System.Drawing.Point(301, 12);
            this.label_OneCodeCycle.Name = "label_OneCodeCycle";
            this.label_OneCodeCycle.Size = new System.Drawing.Size(84, 20);
            this.label_OneCodeCycle.TabIndex = 374;
            this.label_OneCodeCycle.Text = "一码周期：";
            this.label_OneCodeCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_ZeroCodeCycle
            // 
            this.label_ZeroCodeCycle.AutoEllipsis = true;
            this.label_ZeroCodeCycle.Location = new System.Drawing.Point(301, 105);
            this.label_ZeroCodeCycle.Name = "label_ZeroCodeCycle";
            this.label_ZeroCodeCycle.Size = new System.Drawing.Size(84, 20);
            this.label_ZeroCodeCycle.TabIndex = 375;
            this.label_ZeroCodeCycle.Text = "零码周期：";
            this.label_ZeroCodeCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1H
            // 
            this.label_T1H.AutoEllipsis = true;
            this.label_T1H.Location = new System.Drawing.Point(301, 44);
            this.label_T1H.Name = "label_T1H";
            this.label_T1H.Size = new System.Drawing.Size(84, 20);
            this.label_T1H.TabIndex = 378;
            this.label_T1H.Text = "T1H：";
            this.label_T1H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1L
            // 
            this.label_T1L.AutoEllipsis = true;
            this.label_T1L.Location = new System.Drawing.Point(301, 76);
            this.label_T1L.Name = "label_T1L";
            this.label_T1L.Size = new System.Drawing.Size(84, 20);
            this.label_T1L.TabIndex = 379;
            this.label_T1L.Text = "T1L：";
            this.label_T1L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0H
            // 
            this.label_T0H.AutoEllipsis = true;
            this.label_T0H.Location = new System.Drawing.Point(301, 134);
            this.label_T0H.Name = "label_T0H";
            this.label_T0H.Size = new System.Drawing.Size(84, 20);
            this.label_T0H.TabIndex = 380;
            this.label_T0H.Text = "T0H：";
            this.label_T0H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0L
            // 
            this.label_T0L.AutoEllipsis = true;
            this.label_T0L.Location = new System.Drawing.Point(301, 166);
            this.label_T0L.Name = "label_T0L";
            this.label_T0L.Size = new System.Drawing.Size(84, 20);
            this.label_T0L.TabIndex = 381;
            this.label_T0L.Text = "T0L：";
            this.label_T0L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_T1H
            // 
            this.numericUpDown_T1H.Location = new System.Drawing.Point(391, 44);
            this.numericUpDown_T1H.Maximum = new decimal(new int[] {
            769,
            0,
            0,
            0});
            this.numericUpDown_T1H.Name = "numericUpDown_T1H";
            this.numericUpDown_T1H.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_T1H.TabIndex = 388;
            this.numericUpDown_T1H.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_T1H.ValueChanged += new System.EventHandler(this.numericUpDown_T1H_ValueChanged);
            // 
            // textBox_T1L
            // 
            this.textBox_T1L.Enabled = false;
            this.textBox_T1L.Location = new System.Drawing.Point(391, 77);
            this.textBox_T1L.Name = "textBox_T1L";
            this.textBox_T1L.Size = new System.Drawing.Size(94, 21);
            this.textBox_T1L.TabIndex = 389;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // textBox_T0L
            // 
            this.textBox_T0L.Enabled = false;
            this.textBox_T0L.Location = new System.Drawing.Point(391, 167);
            this.textBox_T0L.Name = "textBox_T0L";
            this.textBox_T0L.Size = new System.Drawing.Size(94, 21);
            this.textBox_T0L.TabIndex = 391;
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(107, 13);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(94, 21);
            this.textBox_GrayDepth.TabIndex = 392;
            // 
            // label_OneCodeCycleValue
            // 
            this.label_OneCodeCycleValue.AutoSize = true;
            this.label_OneCodeCycleValue.Location = new System.Drawing.Point(389, 16);
            this.label_OneCodeCycleValue.Name = "label_OneCodeCycleValue";
            this.label_OneCodeCycleValue.Size = new System.Drawing.Size(47, 12);
            this.label_OneCodeCycleValue.TabIndex = 393;
            this.label_OneCodeCycleValue.Text = "6152 ns";
            // 
            // label_T1HValue
            // 
            this.label_T1HValue.AutoSize = true;
            this.label_T1HValue.Location = new System.Drawing.Point(491, 48);
            this.label_T1HValue.Name = "label_T1HValue";
            this.label_T1HValue.Size = new System.Drawing.Size(53, 12);
            this.label_T1HValue.TabIndex = 394;
            this.label_T1HValue.Text = "* 8 = 24";
            // 
            // label_ZeroCodeCycleValue
            // 
            this.label_ZeroCodeCycleValue.AutoSize = true;
            this.label_ZeroCodeCycleValue.Location = new System.Drawing.Point(389, 109);
            this.label_ZeroCodeCycleValue.Name = "label_ZeroCodeCycleValue";
            this.label_ZeroCodeCycleValue.Size = new System.Drawing.Size(47, 12);
            this.label_ZeroCodeCycleValue.TabIndex = 395;
            this.label_ZeroCodeCycleValue.Text = "6152 ns";
            // 
            // label_T0HValue
            // 
            this.label_T0HValue.AutoSize = true;
            this.label_T0HValue.Location = new System.Drawing.Point(491, 141);
            this.label_T0HValue.Name = "label_T0HValue";
            this.label_T0HValue.Size = new System.Drawing.Size(53, 12);
            this.label_T0HValue.TabIndex = 396;
            this.label_T0HValue.Text = "* 8 = 24";
            // 
            // label_T1LValue
            // 
            this.label_T1LValue.AutoSize = true;
            this.label_T1LValue.Location = new System.Drawing.Point(491, 80);
            this.label_T1LValue.Name = "label_T1LValue";
            this.label_T1LValue.Size = new System.Drawing.Size(53, 12);
            this.label_T1LValue.TabIndex = 397;
            this.label_T1LValue.Text = "* 8 = 24";
            // 
            // label_T0LValue
            // 
            this.label_T0LValue.AutoSize = true;
            this.label_T0LValue.Location = new System.Drawing.Point(491, 170);
            this.label_T0LValue.Name = "label_T0LValue";
            this.label_T0LValue.Size = new System.Drawing.Size(53, 12);
            this.label_T0LValue.TabIndex = 398;
            this.label_T0LValue.Text = "* 8 = 24";
            // 
            // label_BTLRange
            // 
            this.label_BTLRange.AutoSize = true;
            this.label_BTLRange.Location = new System.Drawing.Point(207, 45);
            this.label_BTLRange.Name = "label_BTLRange";
            this.label_BTLRange.Size = new System.Drawing.Size(29, 12);
            this.label_BTLRange.TabIndex = 401;
            this.label_BTLRange.Text = "kbps";
            // 
            // textBox_BTL
            // 
            this.textBox_BTL.Enabled = false;
            this.textBox_BTL.Location = new System.Drawing.Point(107, 40);
            this.textBox_BTL.Name = "textBox_BTL";
            this.textBox_BTL.Size = new System.Drawing.Size(94, 21);
            this.textBox_BTL.TabIndex = 400;
            this.textBox_BTL.Text = "162.5";
            // 
            // label_BTL
            // 
            this.label_BTL.AutoEllipsis = true;
            this.label_BTL.Location = new System.Drawing.Point(17, 39);
            this.label_BTL.Name = "label_BTL";
            this.label_BTL.Size = new System.Drawing.Size(84, 20);
            this.label_BTL.TabIndex = 399;
            this.label_BTL.Text = "波特率：";
            this.label_BTL.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_T0H
            // 
            this.numericUpDown_T0H.Location = new System.Drawing.Point(391, 136);
            this.numericUpDown_T0H.Maximum = new decimal(new int[] {
            769,
            0,
            0,
            0});
            this.numericUpDown_T0H.Name = "numericUpDown_T0H";
            this.numericUpDown_T0H.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_T0H.TabIndex = 386;
            this.numericUpDown_T0H.Value = new decimal(new int[] {
            3,
            0,
            0,
            0});
            this.numericUpDown_T0H.ValueChanged += new System.EventHandler(this.numericUpDown_T0H_ValueChanged);
            // 
            // NumericUpDown_BrightnessControl
            // 
            this.NumericUpDown_BrightnessControl.Location = new System.Drawing.Point(107, 67);
            this.NumericUpDown_BrightnessControl.Maximum = new decimal(new int[] {
            63,
            0,
            0,
            0});
            this.NumericUpDown_BrightnessControl.Name = "NumericUpDown_BrightnessControl";
            this.NumericUpDown_BrightnessControl.Size = new System.Drawing.Size(94, 21);
            this.NumericUpDown_BrightnessControl.TabIndex = 403;
            this.NumericUpDown_BrightnessControl.ValueChanged += new System.EventHandler(this.NumericUpDown_BrightnessControl_ValueChanged);
            // 
            // label_BrightnessControl
            // 
            this.label_BrightnessControl.AutoEllipsis = true;
            this.label_BrightnessControl.Location = new System.Drawing.Point(17, 67);
            this.label_BrightnessControl.Name = "label_BrightnessControl";
            this.label_BrightnessControl.Size = new System.Drawing.Size(84, 20);
            this.label_BrightnessControl.TabIndex = 402;
            this.label_BrightnessControl.Text = "亮度控制：";
            this.label_BrightnessControl.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // comboBox_Intertype
            // 
            this.comboBox_Intertype.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox_Intertype.FormattingEnabled = true;
            this.comboBox_Intertype.Location = new System.Drawing.Point(105, 101);
            this.comboBox_Intertype.Name = "comboBox_Intertype";
            this.comboBox_Intertype.Size = new System.Drawing.Size(96, 20);
            this.comboBox_Intertype.TabIndex = 404;
            this.comboBox_Intertype.SelectedIndexChanged += new System.EventHandler(this.comboBox_Intertype_SelectedIndexChanged);
            // 
            // label_Intertype
            // 
            this.label_Intertype.AutoEllipsis = true;
            this.label_Intertype.Location = new System.Drawing.Point(-2, 100);
            this.label_Intertype.Name = "label_Intertype";
            this.label_Intertype.Size = new System.Drawing.Size(103, 20);
            this.label_Intertype.TabIndex = 405;
            this.label_Intertype.Text = "InterType:";
            this.label_Intertype.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label_InterSpeed
            // 
            this.label_InterSpeed.AutoEllipsis = true;
            this.label_InterSpeed.Location = new System.Drawing.Point(-1, 132);
            this.label_InterSpeed.Name = "label_InterSpeed";
            this.label_InterSpeed.Size = new System.Drawing.Size(103, 20);
            this.label_InterSpeed.TabIndex = 407;
            this.label_InterSpeed.Text = "InterSpeed:";
            this.label_InterSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxWithTooltip_InterSpeed
            // 
            this.comboBoxWithTooltip_InterSpeed.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_InterSpeed.FormattingEnabled = true;
            this.comboBoxWithTooltip_InterSpeed.Location = new System.Drawing.Point(106, 133);
            this.comboBoxWithTooltip_InterSpeed.Name = "comboBoxWithTooltip_InterSpeed";
            this.comboBoxWithTooltip_InterSpeed.Size = new System.Drawing.Size(96, 20);
            this.comboBoxWithTooltip_InterSpeed.TabIndex = 406;
            this.comboBoxWithTooltip_InterSpeed.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_InterSpeed_SelectedIndexChanged);
            // 
            // label_BitColor
            // 
            this.label_BitColor.AutoEllipsis = true;
            this.label_BitColor.Location = new System.Drawing.Point(-2, 166);
            this.label_BitColor.Name = "label_BitColor";
            this.label_BitColor.Size = new System.Drawing.Size(103, 20);
            this.label_BitColor.TabIndex = 409;
            this.label_BitColor.Text = "BitofColor:";
            this.label_BitColor.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // comboBoxWithTooltip_BitColor
            // 
            this.comboBoxWithTooltip_BitColor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxWithTooltip_BitColor.FormattingEnabled = true;
            this.comboBoxWithTooltip_BitColor.Location = new System.Drawing.Point(105, 167);
            this.comboBoxWithTooltip_BitColor.Name = "comboBoxWithTooltip_BitColor";
            this.comboBoxWithTooltip_BitColor.Size = new System.Drawing.Size(96, 20);
            this.comboBoxWithTooltip_BitColor.TabIndex = 408;
            this.comboBoxWithTooltip_BitColor.SelectedIndexChanged += new System.EventHandler(this.comboBoxWithTooltip_BitColor_SelectedIndexChanged);
            // 
            // UC_Capability_ChipAXP020
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.label_BitColor);
            this.Controls.Add(this.comboBoxWithTooltip_BitColor);
            this.Controls.Add(this.label_InterSpeed);
            this.Controls.Add(this.comboBoxWithTooltip_InterSpeed);
            this.Controls.Add(this.label_Intertype);
            this.Controls.Add(this.comboBox_Intertype);
            this.Controls.Add(this.NumericUpDown_BrightnessControl);
            this.Controls.Add(this.label_BrightnessControl);
            this.Controls.Add(this.label_BTLRange);
            this.Controls.Add(this.textBox_BTL);
            this.Controls.Add(this.label_BTL);
            this.Controls.Add(this.label_T0LValue);
            this.Controls.Add(this.label_T1LValue);
            this.Controls.Add(this.label_T0HValue);
            this.Controls.Add(this.label_ZeroCodeCycleValue);
            this.Controls.Add(this.label_T1HValue);
            this.Controls.Add(this.label_OneCodeCycleValue);
            this.Controls.Add(this.textBox_GrayDepth);
            this.Controls.Add(this.textBox_T0L);
            this.Controls.Add(this.textBox_T1L);
            this.Controls.Add(this.numericUpDown_T1H);
            this.Controls.Add(this.numericUpDown_T0H);
            this.Controls.Add(this.label_T0L);
            this.Controls.Add(this.label_T0H);
            this.Controls.Add(this.label_T1L);
            this.Controls.Add(this.label_T1H);
            this.Controls.Add(this.label_ZeroCodeCycle);
            this.Controls.Add(this.label_OneCodeCycle);
            this.Controls.Add(this.label_GrayDepth);
            this.Name = "UC_Capability_ChipAXP020";
            this.Size = new System.Drawing.Size(592, 216);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip3001_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T1H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T0H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NumericUpDown_BrightnessControl)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        /// <summary>
        /// Explicit interface implementation that reads and writes the base class flag directly.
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
    }
}
