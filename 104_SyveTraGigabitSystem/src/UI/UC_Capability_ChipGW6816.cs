/*
 * A WinForms panel that shows and edits the timing parameters of the chip type 317 scan-board
 * property, with a second, MEF-exported panel for the same chip's auto-set step. Assigning
 * ScanBdProperty or SenderProperty runs UpdateParameters, which loads the stored values into the
 * controls and then recalculates. The recalculation runs only once both properties are set. It
 * fills in the derived low-phase times, refreshes the nanosecond labels and raises
 * CapValueChanged. Editing the code cycle writes the new value back into the shared chip property
 * and recalculates again. InitParamsValue reads _scanBdProperty, so ScanBdProperty has to be
 * assigned before SenderProperty.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;
using System.Windows.Forms;

namespace SyveTra.GigabitSystem.UI
{
    /// <summary>
    /// Exported under the base type so that MEF composition can find it among the other
    /// UC_Capability_Base panels.
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipGW6816 : UC_Capability_Base, ICapabilityUserControl
    {
        #region 属性

        private ChipGW6816Info _chipInfo;

        /// <summary>
        /// 芯片能力信息
        /// </summary>
        public ChipDataClass.ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get
            {
                return _chipInfo.ScanBdCap;
            }
        }

        private ScanBoardProperty _scanBdProperty;

        /// <summary>
        /// 属性信息
        /// </summary>
        public Common.ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;

                // Attaches a fresh GW6816 extend property when none is present, so the later casts
                // in this class find the expected type.
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new SyveTra.GigabitSystem.ChipDataClass.ChipGW6816RGBVExtendProperty();
                }
                UpdateParameters();
            }
        }

        private SenderProperty _senderProperty;
        /// <summary>
        /// 发送卡属性
        /// </summary>
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        private ClockAndPhaseValue _clkAndPhase;
        /// <summary>
        /// 时钟相位信息
        /// </summary>
        public ClockAndPhaseValue ClkAndPhase
        {
            set
            {
                _clkAndPhase = value;
            }
        }

        /// <summary>
        /// 参数是否有效
        /// </summary>
        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }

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

        #endregion 属性

        #region 函数

        protected Hashtable _hsTable;

        public event EventHandler CapValueChanged;

        public UC_Capability_ChipGW6816()
            : base()
        {
            InitializeComponent();
            // Uses the same ChipType arguments that UC_GW6816AutoSetStepHome.SelectChipType
            // returns, so both panels belong to the same chip.
            base.ChipType = new ChipType(317, false);
            _chipInfo = new ChipGW6816Info();
        }


        public virtual void UpdateParameters()
        {
            InitParamsValue();
            UpdateCapability();
        }

        public void SaveParameter()
        {

        }

        #endregion 函数

        private void UC_Capability_DriverChip3001_Load(object sender, EventArgs e)
        {

        }

        public virtual void UpdateCapability()
        {
            // Does nothing until both the scan-board and the sender property have been supplied.
            if (_scanBdProperty != null && _senderProperty != null)
            {
                //芯片默认能力
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);
                ChipGW6816RGBVExtendProperty chipPropey = new ChipGW6816RGBVExtendProperty();

                // If the attached property is of another type, the defaults of a new instance are
                // shown, and edits are not stored anywhere.
                var tempPropey = _scanBdProperty.ChipPropey as ChipGW6816RGBVExtendProperty;
                if (tempPropey != null)
                {
                    chipPropey = tempPropey;
                }

                // Each low time is the code cycle minus its high time. For example, CodeCycle 136
                // and T1H 100 give T1L 36.
                textBox_T1L.Text = (chipPropey.CodeCycle - chipPropey.T1H).ToString();
                textBox_T0L.Text = (chipPropey.CodeCycle - chipPropey.T0H).ToString();


                // Parses the text boxes, so it has to run after they are filled. UpdateParameters
                // ensures this by calling InitParamsValue first.
                UpdateLabelsValue();

                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }

        private void InitParamsValue()
        {
            ChipGW6816RGBVExtendProperty chipPropey = new ChipGW6816RGBVExtendProperty();

            var tempPropey = _scanBdProperty.ChipPropey as ChipGW6816RGBVExtendProperty;
            if (tempPropey != null)
            {
                chipPropey = tempPropey;
            }


            // The stored CodeCycle must fall within the spinner's 130–313 range set in
            // InitializeComponent.
            SetNumericUpDownControlValue(numericUpDown_CodeCycle, chipPropey.CodeCycle);
            textBox_T1H.Text = chipPropey.T1H.ToString();
            textBox_T0H.Text = chipPropey.T0H.ToString();
            // Gray depth is forced to 16 on the shared property itself, not only in the disabled
            // text box.
            _scanBdProperty.GrayDepth = 16;
            textBox_GrayDepth.Text = _scanBdProperty.GrayDepth.ToString();

        }

        private void UpdateLabelsValue()
        {
            UpdateLabelValue(label_CodeCycleValue, (int)numericUpDown_CodeCycle.Value);
            UpdateLabelValue(label_T1HValue, Convert.ToInt32(textBox_T1H.Text));
            UpdateLabelValue(label_T1LValue, Convert.ToInt32(textBox_T1L.Text));
            UpdateLabelValue(label_T0HValue, Convert.ToInt32(textBox_T0H.Text));
            UpdateLabelValue(label_T0LValue, Convert.ToInt32(textBox_T0L.Text));
        }

        /// <summary>
        /// Values are counted in 8 ns units. For example, 136 becomes "* 8 = 1088ns".
        /// </summary>
        private void UpdateLabelValue(Label label, int val)
        {
            int valTime = val * 8;
            label.Text = string.Format("* 8 = {0}ns", valTime);
        }

        private void numericUpDown_CodeCycle_ValueChanged(object sender, EventArgs e)
        {
            var tempPropey = _scanBdProperty.ChipPropey as ChipGW6816RGBVExtendProperty;
            if (tempPropey != null)
            {
                // The cast to ushort cannot overflow because the spinner is limited to 130–313.
                // The value is written back only when the attached property has the GW6816 type.
                tempPropey.CodeCycle = (ushort)(numericUpDown_CodeCycle.Value);
            }
            // Recalculating here refreshes T1L, T0L and the labels, and notifies CapValueChanged
            // listeners.
            UpdateCapability();
        }

        #region 组件设计器生成的代码

        private IContainer components;
        private Label label_GrayDepth;
        private Label label_CodeCycle;
        private Label label_T1H;
        private Label label_T1L;
        private Label label_T0H;
        private Label label_T0L;
        /// <summary>
        /// The only editable input. The text boxes are disabled and act only as displays.
        /// </summary>
        private NumericUpDown numericUpDown_CodeCycle;
        private TextBox textBox_T1L;
        private ContextMenuStrip contextMenuStrip1;
        private TextBox textBox_T0L;
        private TextBox textBox_GrayDepth;
        private Label label_CodeCycleValue;
        private Label label_T1HValue;
        private Label label_T0HValue;
        private Label label_T1LValue;
        private Label label_T0LValue;
        private TextBox textBox_T1H;
        private TextBox textBox_T0H;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.label_GrayDepth = new Label();
            this.label_CodeCycle = new Label();
            this.label_T1H = new Label();
            this.label_T1L = new Label();
            this.label_T0H = new Label();
            this.label_T0L = new Label();
            this.numericUpDown_CodeCycle = new NumericUpDown();
            this.textBox_T1L = new TextBox();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.textBox_T0L = new TextBox();
            this.textBox_GrayDepth = new TextBox();
            this.label_CodeCycleValue = new Label();
            this.label_T1HValue = new Label();
            this.label_T0HValue = new Label();
            this.label_T1LValue = new Label();
            this.label_T0LValue = new Label();
            this.textBox_T1H = new TextBox();
            this.textBox_T0H = new TextBox();
            ((ISupportInitialize)(this.numericUpDown_CodeCycle)).BeginInit();
            this.SuspendLayout();
            // 
            // label_GrayDepth
            // 
            this.label_GrayDepth.AutoEllipsis = true;
            this.label_GrayDepth.Location = new Point(28, 20);
            this.label_GrayDepth.Name = "label_GrayDepth";
            this.label_GrayDepth.Size = new Size(84, 21);
            this.label_GrayDepth.TabIndex = 139;
            this.label_GrayDepth.Text = "灰度级数:";
            this.label_GrayDepth.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_CodeCycle
            // 
            this.label_CodeCycle.AutoEllipsis = true;
            this.label_CodeCycle.Location = new Point(28, 54);
            this.label_CodeCycle.Name = "label_CodeCycle";
            this.label_CodeCycle.Size = new Size(84, 21);
            this.label_CodeCycle.TabIndex = 374;
            this.label_CodeCycle.Text = "码周期:";
            this.label_CodeCycle.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_T1H
            // 
            this.label_T1H.AutoEllipsis = true;
            this.label_T1H.Location = new Point(28, 88);
            this.label_T1H.Name = "label_T1H";
            this.label_T1H.Size = new Size(84, 21);
            this.label_T1H.TabIndex = 378;
            this.label_T1H.Text = "T1H:";
            this.label_T1H.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_T1L
            // 
            this.label_T1L.AutoEllipsis = true;
            this.label_T1L.Location = new Point(28, 122);
            this.label_T1L.Name = "label_T1L";
            this.label_T1L.Size = new Size(84, 21);
            this.label_T1L.TabIndex = 379;
            this.label_T1L.Text = "T1L:";
            this.label_T1L.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_T0H
            // 
            this.label_T0H.AutoEllipsis = true;
            this.label_T0H.Location = new Point(28, 156);
            this.label_T0H.Name = "label_T0H";
            this.label_T0H.Size = new Size(84, 21);
            this.label_T0H.TabIndex = 380;
            this.label_T0H.Text = "T0H:";
            this.label_T0H.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label_T0L
            // 
            this.label_T0L.AutoEllipsis = true;
            this.label_T0L.Location = new Point(28, 190);
            this.label_T0L.Name = "label_T0L";
            this.label_T0L.Size = new Size(84, 21);
            this.label_T0L.TabIndex = 381;
            this.label_T0L.Text = "T0L:";
            this.label_T0L.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CodeCycle
            // 
            this.numericUpDown_CodeCycle.Location = new Point(118, 54);
            this.numericUpDown_CodeCycle.Maximum = new decimal(new int[] { 313, 0, 0, 0 });
            this.numericUpDown_CodeCycle.Minimum = new decimal(new int[] { 130, 0, 0, 0 });
            this.numericUpDown_CodeCycle.Name = "numericUpDown_CodeCycle";
            this.numericUpDown_CodeCycle.Size = new Size(94, 21);
            this.numericUpDown_CodeCycle.TabIndex = 385;
            this.numericUpDown_CodeCycle.Value = new decimal(new int[] { 136, 0, 0, 0 });
            this.numericUpDown_CodeCycle.ValueChanged += new EventHandler(this.numericUpDown_CodeCycle_ValueChanged);
            // 
            // textBox_T1L
            // 
            this.textBox_T1L.Enabled = false;
            this.textBox_T1L.Location = new Point(118, 122);
            this.textBox_T1L.Name = "textBox_T1L";
            this.textBox_T1L.Size = new Size(94, 21);
            this.textBox_T1L.TabIndex = 389;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new Size(61, 4);
            // 
            // textBox_T0L
            // 
            this.textBox_T0L.Enabled = false;
            this.textBox_T0L.Location = new Point(118, 190);
            this.textBox_T0L.Name = "textBox_T0L";
            this.textBox_T0L.Size = new Size(94, 21);
            this.textBox_T0L.TabIndex = 391;
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new Point(118, 20);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new Size(94, 21);
            this.textBox_GrayDepth.TabIndex = 392;
            // 
            // label_CodeCycleValue
            // 
            this.label_CodeCycleValue.AutoSize = true;
            this.label_CodeCycleValue.Location = new Point(218, 56);
            this.label_CodeCycleValue.Name = "label_CodeCycleValue";
            this.label_CodeCycleValue.Size = new Size(53, 12);
            this.label_CodeCycleValue.TabIndex = 393;
            this.label_CodeCycleValue.Text = "* 8 = 24";
            // 
            // label_T1HValue
            // 
            this.label_T1HValue.AutoSize = true;
            this.label_T1HValue.Location = new Point(218, 91);
            this.label_T1HValue.Name = "label_T1HValue";
            this.label_T1HValue.Size = new Size(53, 12);
            this.label_T1HValue.TabIndex = 394;
            this.label_T1HValue.Text = "* 8 = 24";
            // 
            // label_T0HValue
            // 
            this.label_T0HValue.AutoSize = true;
            this.label_T0HValue.Location = new Point(218, 161);
            this.label_T0HValue.Name = "label_T0HValue";
            this.label_T0HValue.Size = new Size(53, 12);
            this.label_T0HValue.TabIndex = 396;
            this.label_T0HValue.Text = "* 8 = 24";
            // 
            // label_T1LValue
            // 
            this.label_T1LValue.AutoSize = true;
            this.label_T1LValue.Location = new Point(218, 126);
            this.label_T1LValue.Name = "label_T1LValue";
            this.label_T1LValue.Size = new Size(53, 12);
            this.label_T1LValue.TabIndex = 397;
            this.label_T1LValue.Text = "* 8 = 24";
            // 
            // label_T0LValue
            // 
            this.label_T0LValue.AutoSize = true;
            this.label_T0LValue.Location = new Point(218, 194);
            this.label_T0LValue.Name = "label_T0LValue";
            this.label_T0LValue.Size = new Size(53, 12);
            this.label_T0LValue.TabIndex = 398;
            this.label_T0LValue.Text = "* 8 = 24";
            // 
            // textBox_T1H
            // 
            this.textBox_T1H.Enabled = false;
            this.textBox_T1H.Location = new Point(118, 88);
            this.textBox_T1H.Name = "textBox_T1H";
            this.textBox_T1H.Size = new Size(94, 21);
            this.textBox_T1H.TabIndex = 399;
            // 
            // textBox_T0H
            // 
            this.textBox_T0H.Enabled = false;
            this.textBox_T0H.Location = new Point(118, 156);
            this.textBox_T0H.Name = "textBox_T0H";
            this.textBox_T0H.Size = new Size(94, 21);
            this.textBox_T0H.TabIndex = 400;
            // 
            // UC_Capability_ChipGW6816
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.textBox_T0H);
            this.Controls.Add(this.textBox_T1H);
            this.Controls.Add(this.label_T0LValue);
            this.Controls.Add(this.label_T1LValue);
            this.Controls.Add(this.label_T0HValue);
            this.Controls.Add(this.label_T1HValue);
            this.Controls.Add(this.label_CodeCycleValue);
            this.Controls.Add(this.textBox_GrayDepth);
            this.Controls.Add(this.textBox_T0L);
            this.Controls.Add(this.textBox_T1L);
            this.Controls.Add(this.numericUpDown_CodeCycle);
            this.Controls.Add(this.label_T0L);
            this.Controls.Add(this.label_T0H);
            this.Controls.Add(this.label_T1L);
            this.Controls.Add(this.label_T1H);
            this.Controls.Add(this.label_CodeCycle);
            this.Controls.Add(this.label_GrayDepth);
            this.Name = "UC_Capability_ChipGW6816";
            this.Size = new Size(579, 228);
            this.Load += new EventHandler(this.UC_Capability_DriverChip3001_Load);
            ((ISupportInitialize)(this.numericUpDown_CodeCycle)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }

    #region 驱动芯片自动呼出参数项面板

    /// <summary>
    /// 芯片类型 GW6816自动呼出参数项面板
    /// </summary>
    [System.ComponentModel.Composition.Export(typeof(UC_AutoSetStepHomeBase))]
    public class UC_GW6816AutoSetStepHome : UC_AutoSetStepHomeBase
    {
        private ChipGW6816Info _chipInfo;

        public override ChipType SelectChipType
        {
            get
            {
                // Matches the ChipType set in the UC_Capability_ChipGW6816 constructor.
                return new ChipType(317, false);
            }
        }

        public UC_GW6816AutoSetStepHome()
            : base()
        {
            InitializeComponent();

            _chipInfo = new ChipGW6816Info();
            // Copies the chip's PWM flag into the base panel once, at construction time.
            IsPWMChip = _chipInfo.IsPWMChip;

        }

        public override void SpecialDataSet()
        {

        }

        #region 组件设计器生成的代码

        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adjusts controls declared in UC_AutoSetStepHomeBase, setting their positions and a
        /// default of 16 pixel columns. It also assigns a default ModuleAutoSetParam with one
        /// driver per color, a normal module and no chip info.
        /// </summary>
        private void InitializeComponent()
        {
            ModuleAutoSetParam moduleAutoSetParam1 = new ModuleAutoSetParam();
            NeedIntelligentDiscern needIntelligentDiscern1 = new NeedIntelligentDiscern();
            TempParameterData tempParameterData1 = new TempParameterData();
            this.panel_PixelInfo.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_pixRowsInMod)).BeginInit();
            ((ISupportInitialize)(this.numericUpDown_pixColsInMod)).BeginInit();
            this.panel_driverNumPerColor.SuspendLayout();
            ((ISupportInitialize)(this.numericUpDown_driverNumPerColor)).BeginInit();
            this.groupBox_ModuleInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel_PixelInfo
            // 
            this.panel_PixelInfo.Location = new Point(3, 93);
            // 
            // numericUpDown_pixColsInMod
            // 
            this.numericUpDown_pixColsInMod.Value = new decimal(new int[] { 16, 0, 0, 0 });
            // 
            // panel_driverNumPerColor
            // 
            this.panel_driverNumPerColor.Location = new Point(3, 55);
            // 
            // radioButton_abnormalModule
            // 
            this.radioButton_abnormalModule.TabStop = false;
            // 
            // panel_RemoveChannel
            // 
            this.panel_RemoveChannel.Location = new Point(3, 131);
            // 
            // UC_GW6816AutoSetStepHome
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.AliceBlue;
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.Margin = new Padding(0);
            moduleAutoSetParam1.ChipInfo = null;
            moduleAutoSetParam1.DriverNumPerColor = 1;
            moduleAutoSetParam1.IsNornalModule = true;
            moduleAutoSetParam1.LogicalPixColsInMod = 0;
            moduleAutoSetParam1.LogicalPixRowsInMod = 0;
            moduleAutoSetParam1.NeedDiscernItem = needIntelligentDiscern1;
            moduleAutoSetParam1.SmartSetRunType = default(SmartSetRunMode);
            moduleAutoSetParam1.TempParaData = tempParameterData1;
            this.ModuleAutoSetParam = moduleAutoSetParam1;
            this.Name = "UC_GW6816AutoSetStepHome";
            this.panel_PixelInfo.ResumeLayout(false);
            this.panel_PixelInfo.PerformLayout();
            ((ISupportInitialize)(this.numericUpDown_pixRowsInMod)).EndInit();
            ((ISupportInitialize)(this.numericUpDown_pixColsInMod)).EndInit();
            this.panel_driverNumPerColor.ResumeLayout(false);
            ((ISupportInitialize)(this.numericUpDown_driverNumPerColor)).EndInit();
            this.groupBox_ModuleInfo.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
    #endregion
}
