/*
 * Shows and edits the TA8028 chip timing for a scan board: a code cycle and the high times T1H and
 * T0H, which the labels convert to nanoseconds at 8 ns per unit. Setting ScanBdProperty and
 * SenderProperty copies the stored chip property into the spin boxes and read-only boxes. Each
 * spin box change writes its value back into that same ChipPropey object before recomputing.
 * UpdateCapability pushes the scan board and the sender's field rate into the chip's capability
 * object, derives the low times, re-checks the high-time ranges and raises CapValueChanged.
 * ScanBdProperty must be assigned before SenderProperty, because the SenderProperty setter reads
 * _scanBdProperty without a null check.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SyveTra.GigabitSystem.ChipDataClass;
using SyveTra.GigabitSystem.ChipDataClass.ChipInterface;
using SyveTra.GigabitSystem.Common;
using SyveTra.GigabitSystem.UI.NewChip;

namespace SyveTra.GigabitSystem.UI
{
	/// <summary>
	/// 芯片能力评估控件
	/// </summary>
	public class UC_Capability_ChipTA8028 : UC_Capability_Base, ICapabilityUserControl
	{
		protected Hashtable _hsTable;
		/// <summary>
		/// Holds the capability object exposed by ScanBdCapability; UpdateCapability refreshes it
		/// from the current scan board and sender settings.
		/// </summary>
		private ChipTA8028Info _chipInfo;

		private System.ComponentModel.IContainer components;

		private Label label_GrayDepth;
		private Label label_CodeCycle;
		private Label label_T1H;
		private Label label_T0H;
		private NumericUpDown numericUpDown_CodeCycle;
		private NumericUpDown numericUpDown_T0H;
		private NumericUpDown numericUpDown_T1H;
		private ContextMenuStrip contextMenuStrip1;
		private TextBox textBox_GrayDepth;
		private Label label_CodeCycleValue;
		private Label label_T1HValue;
		private Label label_T0HValue;
		private Label label_T0LValue;
		private Label label_T1LValue;
		private TextBox textBox_T0L;
		private TextBox textBox_T1L;
		private Label label_T0L;
		private Label label_T1L;

        public IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        private ScanBoardProperty _scanBdProperty;
        public ScanBoardProperty ScanBdProperty
        {
            set
            {
                _scanBdProperty = value;
                // A missing chip property is replaced by a default TA8028 one, so the spin box
                // handlers have an object to write into and later reads find the expected type.
                if (value.ChipPropey == null)
                {
                    _scanBdProperty.ChipPropey = new ChipTA8028RGBVExtendProperty();
                }
                UpdateParameters();
            }
        }

        private SenderProperty _senderProperty;
        public SenderProperty SenderProperty
        {
            set
            {
                _senderProperty = value;
                UpdateParameters();
            }
        }

        private ClockAndPhaseValue _clkAndPhase;
        public ClockAndPhaseValue ClkAndPhase
        {
            set { _clkAndPhase = value; }
        }

        public event EventHandler CapValueChanged;

        public bool IsParametersValidate
        {
            get
            {
                return IsAllParasValid();
            }
        }

        bool ICapabilityUserControl.IsUseDSignal
        {
            get { return base.IsUseDSignal; }
            set { base.IsUseDSignal = value; }
        }

        public UC_Capability_ChipTA8028()
		{
			InitializeComponent();
			this.ChipType = new ChipType(301,false);
			_chipInfo = new ChipTA8028Info();
		}

        public virtual void UpdateParameters()
        {
            // Fills the controls first so that UpdateCapability, which acts only once both
            // properties are set, validates and reports the loaded values.
            InitParamsValue();
            UpdateCapability();
        }

        public void SaveParameter()
        {
        }

        private void UC_Capability_DriverChip3001_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// 能力评估
        /// </summary>
        public virtual void UpdateCapability()
        {
            if (_scanBdProperty != null && _senderProperty != null)
            {
                // The capability is recalculated before the event fires, so listeners that read
                // ScanBdCapability see values matching the current board and field rate.
                _chipInfo.ScanBdCap.UpdateParameters(_scanBdProperty, _senderProperty.FieldRate);

                // If ChipPropey holds another type, a fresh default instance is used, so the low
                // times come from defaults and nothing reaches the board.
                ChipTA8028RGBVExtendProperty sbParams = new ChipTA8028RGBVExtendProperty();
                if (_scanBdProperty.ChipPropey is ChipTA8028RGBVExtendProperty)
                {
                    sbParams = _scanBdProperty.ChipPropey as ChipTA8028RGBVExtendProperty;
                }
                // Low time is what remains of the code cycle after the high time. For example,
                // CodeCycle 100 and T1H 60 give T1L 40. A T1H above the code cycle gives a
                // negative value, which the labels show as it is.
                textBox_T1L.Text = (sbParams.CodeCycle - sbParams.T1H).ToString();
                textBox_T0L.Text = (sbParams.CodeCycle - sbParams.T0H).ToString();

                UpdateLabelsValue();
                ChexkParamsIsValid();

                // Fires only when both properties are set, after the labels and validity flags
                // have been refreshed.
                if (CapValueChanged != null)
                {
                    CapValueChanged(this, new EventArgs());
                }
            }
        }

        private void InitParamsValue()
        {
            // Reads from the stored TA8028 property when present, otherwise from a default
            // instance; _scanBdProperty must already be non-null here.
            ChipTA8028RGBVExtendProperty sbParams = new ChipTA8028RGBVExtendProperty();
            if (_scanBdProperty.ChipPropey is ChipTA8028RGBVExtendProperty)
            {
                sbParams = _scanBdProperty.ChipPropey as ChipTA8028RGBVExtendProperty;
            }

            SetNumericUpDownControlValue(numericUpDown_CodeCycle, sbParams.CodeCycle);
            SetNumericUpDownControlValue(numericUpDown_T1H, sbParams.T1H);
            SetNumericUpDownControlValue(numericUpDown_T0H, sbParams.T0H);

            textBox_T1L.Text = (sbParams.CodeCycle - sbParams.T1H).ToString();
            textBox_T0L.Text = (sbParams.CodeCycle - sbParams.T0H).ToString();

            // Gray depth is only displayed; its text box is disabled.
            textBox_GrayDepth.Text = _scanBdProperty.GrayDepth.ToString();

            UpdateLabelsValue();
            ChexkParamsIsValid();
        }

        private void ChexkParamsIsValid()
        {
            // T1H must lie within 40% to 80% of the code cycle, bounds included; for a code cycle
            // of 100 that is 40 through 80. The result marks both the code cycle and T1H controls,
            // so either can be flagged.
            bool isT1HValid = (Convert.ToDouble(numericUpDown_CodeCycle.Value) * 0.4 <= Convert.ToDouble(numericUpDown_T1H.Value))
                && (Convert.ToDouble(numericUpDown_CodeCycle.Value) * 0.8 >= Convert.ToDouble(numericUpDown_T1H.Value));
            SetParametesValid(SBCapNameType.CodeCycleRangeT1H_NameType, numericUpDown_CodeCycle, isT1HValid);
            SetParametesValid(SBCapNameType.T1H_NameType, numericUpDown_T1H, isT1HValid);

            // T0H must lie within 10% to 40% of the code cycle. For a code cycle of 70 that is 7
            // through 28, so the minimum T0H of 3 fails.
            bool isT0HValid = (Convert.ToDouble(numericUpDown_CodeCycle.Value) * 0.1 <= Convert.ToDouble(numericUpDown_T0H.Value))
                && (Convert.ToDouble(numericUpDown_CodeCycle.Value) * 0.4 >= Convert.ToDouble(numericUpDown_T0H.Value));
            SetParametesValid(SBCapNameType.CodeCycleRangeT0H_NameType, numericUpDown_CodeCycle, isT0HValid);
            SetParametesValid(SBCapNameType.T0H_NameType, numericUpDown_T0H, isT0HValid);
        }

        private void UpdateLabelsValue()
        {
            UpdateLabelValue(label_CodeCycleValue, (int)numericUpDown_CodeCycle.Value);
            UpdateLabelValue(label_T1HValue, (int)numericUpDown_T1H.Value);
            // The low times are parsed back from the read-only text boxes, which both callers fill
            // just before this call.
            UpdateLabelValue(label_T1LValue, Convert.ToInt32(textBox_T1L.Text));

            UpdateLabelValue(label_T0HValue, (int)numericUpDown_T0H.Value);
            UpdateLabelValue(label_T0LValue, Convert.ToInt32(textBox_T0L.Text));
        }

        private void UpdateLabelValue(Label label, int val)
        {
            // Each unit is 8 ns, e.g. a code cycle of 70 shows "* 8 = 560ns".
            int parVal =  val * 8;
            label.Text = string.Format("* 8 = {0}ns", parVal);
        }

        private void numericUpDown_OneCodeCycle_ValueChanged(object sender, EventArgs e)
        {
            // Writes the new code cycle into the board's chip property when it is a TA8028 one,
            // then recomputes. The ushort cast cannot overflow because the control allows only 70
            // to 238.
            ChipTA8028RGBVExtendProperty sbProp = (_scanBdProperty.ChipPropey as ChipTA8028RGBVExtendProperty);
            if (sbProp != null)
                sbProp.CodeCycle = (ushort)numericUpDown_CodeCycle.Value;

            UpdateCapability();
        }

        private void numericUpDown_T1H_ValueChanged(object sender, EventArgs e)
        {
            // Same write-back as the code cycle handler, for T1H, whose control allows 3 to 318.
            ChipTA8028RGBVExtendProperty sbProp = (_scanBdProperty.ChipPropey as ChipTA8028RGBVExtendProperty);
            if (sbProp != null)
                sbProp.T1H = (ushort)numericUpDown_T1H.Value;

            UpdateCapability();
        }

        private void numericUpDown_T0H_ValueChanged(object sender, EventArgs e)
        {
            // Same write-back as the code cycle handler, for T0H, whose control allows 3 to 318.
            ChipTA8028RGBVExtendProperty sbProp = (_scanBdProperty.ChipPropey as ChipTA8028RGBVExtendProperty);
            if (sbProp != null)
                sbProp.T0H = (ushort)numericUpDown_T0H.Value;

            UpdateCapability();
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			// Only the designer container is disposed here, and only on explicit disposal, before
			// the base disposal runs.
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
            this.label_GrayDepth = new System.Windows.Forms.Label();
            this.label_CodeCycle = new System.Windows.Forms.Label();
            this.label_T1H = new System.Windows.Forms.Label();
            this.label_T0H = new System.Windows.Forms.Label();
            this.numericUpDown_CodeCycle = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_T0H = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_T1H = new System.Windows.Forms.NumericUpDown();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.textBox_GrayDepth = new System.Windows.Forms.TextBox();
            this.label_CodeCycleValue = new System.Windows.Forms.Label();
            this.label_T1HValue = new System.Windows.Forms.Label();
            this.label_T0HValue = new System.Windows.Forms.Label();
            this.label_T0LValue = new System.Windows.Forms.Label();
            this.label_T1LValue = new System.Windows.Forms.Label();
            this.textBox_T0L = new System.Windows.Forms.TextBox();
            this.textBox_T1L = new System.Windows.Forms.TextBox();
            this.label_T0L = new System.Windows.Forms.Label();
            this.label_T1L = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CodeCycle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T0H)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T1H)).BeginInit();
            this.SuspendLayout();
            // 
            // label_GrayDepth
            // 
            this.label_GrayDepth.AutoEllipsis = true;
            this.label_GrayDepth.Location = new System.Drawing.Point(298, 17);
            this.label_GrayDepth.Name = "label_GrayDepth";
            this.label_GrayDepth.Size = new System.Drawing.Size(84, 20);
            this.label_GrayDepth.TabIndex = 139;
            this.label_GrayDepth.Text = "灰度级数:";
            this.label_GrayDepth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_CodeCycle
            // 
            this.label_CodeCycle.AutoEllipsis = true;
            this.label_CodeCycle.Location = new System.Drawing.Point(15, 13);
            this.label_CodeCycle.Name = "label_CodeCycle";
            this.label_CodeCycle.Size = new System.Drawing.Size(84, 20);
            this.label_CodeCycle.TabIndex = 374;
            this.label_CodeCycle.Text = "码周期:";
            this.label_CodeCycle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1H
            // 
            this.label_T1H.AutoEllipsis = true;
            this.label_T1H.Location = new System.Drawing.Point(15, 42);
            this.label_T1H.Name = "label_T1H";
            this.label_T1H.Size = new System.Drawing.Size(84, 20);
            this.label_T1H.TabIndex = 378;
            this.label_T1H.Text = "T1H:";
            this.label_T1H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T0H
            // 
            this.label_T0H.AutoEllipsis = true;
            this.label_T0H.Location = new System.Drawing.Point(300, 44);
            this.label_T0H.Name = "label_T0H";
            this.label_T0H.Size = new System.Drawing.Size(84, 20);
            this.label_T0H.TabIndex = 380;
            this.label_T0H.Text = "T0H:";
            this.label_T0H.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numericUpDown_CodeCycle
            // 
            this.numericUpDown_CodeCycle.Location = new System.Drawing.Point(105, 12);
            this.numericUpDown_CodeCycle.Maximum = new decimal(new int[] {
            238,
            0,
            0,
            0});
            this.numericUpDown_CodeCycle.Minimum = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.numericUpDown_CodeCycle.Name = "numericUpDown_CodeCycle";
            this.numericUpDown_CodeCycle.Size = new System.Drawing.Size(94, 21);
            this.numericUpDown_CodeCycle.TabIndex = 385;
            this.numericUpDown_CodeCycle.Value = new decimal(new int[] {
            70,
            0,
            0,
            0});
            this.numericUpDown_CodeCycle.ValueChanged += new System.EventHandler(this.numericUpDown_OneCodeCycle_ValueChanged);
            // 
            // numericUpDown_T0H
            // 
            this.numericUpDown_T0H.Location = new System.Drawing.Point(388, 48);
            this.numericUpDown_T0H.Maximum = new decimal(new int[] {
            318,
            0,
            0,
            0});
            this.numericUpDown_T0H.Minimum = new decimal(new int[] {
            3,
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
            // numericUpDown_T1H
            // 
            this.numericUpDown_T1H.Location = new System.Drawing.Point(105, 42);
            this.numericUpDown_T1H.Maximum = new decimal(new int[] {
            318,
            0,
            0,
            0});
            this.numericUpDown_T1H.Minimum = new decimal(new int[] {
            3,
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
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(61, 4);
            // 
            // textBox_GrayDepth
            // 
            this.textBox_GrayDepth.Enabled = false;
            this.textBox_GrayDepth.Location = new System.Drawing.Point(388, 17);
            this.textBox_GrayDepth.Name = "textBox_GrayDepth";
            this.textBox_GrayDepth.Size = new System.Drawing.Size(94, 21);
            this.textBox_GrayDepth.TabIndex = 392;
            this.textBox_GrayDepth.Text = "16";
            // 
            // label_CodeCycleValue
            // 
            this.label_CodeCycleValue.AutoSize = true;
            this.label_CodeCycleValue.Location = new System.Drawing.Point(205, 17);
            this.label_CodeCycleValue.Name = "label_CodeCycleValue";
            this.label_CodeCycleValue.Size = new System.Drawing.Size(53, 12);
            this.label_CodeCycleValue.TabIndex = 393;
            this.label_CodeCycleValue.Text = "* 8 = 24";
            // 
            // label_T1HValue
            // 
            this.label_T1HValue.AutoSize = true;
            this.label_T1HValue.Location = new System.Drawing.Point(205, 46);
            this.label_T1HValue.Name = "label_T1HValue";
            this.label_T1HValue.Size = new System.Drawing.Size(53, 12);
            this.label_T1HValue.TabIndex = 394;
            this.label_T1HValue.Text = "* 8 = 24";
            // 
            // label_T0HValue
            // 
            this.label_T0HValue.AutoSize = true;
            this.label_T0HValue.Location = new System.Drawing.Point(490, 51);
            this.label_T0HValue.Name = "label_T0HValue";
            this.label_T0HValue.Size = new System.Drawing.Size(53, 12);
            this.label_T0HValue.TabIndex = 396;
            this.label_T0HValue.Text = "* 8 = 24";
            // 
            // label_T0LValue
            // 
            this.label_T0LValue.AutoSize = true;
            this.label_T0LValue.Location = new System.Drawing.Point(488, 81);
            this.label_T0LValue.Name = "label_T0LValue";
            this.label_T0LValue.Size = new System.Drawing.Size(53, 12);
            this.label_T0LValue.TabIndex = 404;
            this.label_T0LValue.Text = "* 8 = 24";
            // 
            // label_T1LValue
            // 
            this.label_T1LValue.AutoSize = true;
            this.label_T1LValue.Location = new System.Drawing.Point(205, 81);
            this.label_T1LValue.Name = "label_T1LValue";
            this.label_T1LValue.Size = new System.Drawing.Size(53, 12);
            this.label_T1LValue.TabIndex = 403;
            this.label_T1LValue.Text = "* 8 = 24";
            // 
            // textBox_T0L
            // 
            this.textBox_T0L.Enabled = false;
            this.textBox_T0L.Location = new System.Drawing.Point(388, 78);
            this.textBox_T0L.Name = "textBox_T0L";
            this.textBox_T0L.Size = new System.Drawing.Size(94, 21);
            this.textBox_T0L.TabIndex = 402;
            // 
            // textBox_T1L
            // 
            this.textBox_T1L.Enabled = false;
            this.textBox_T1L.Location = new System.Drawing.Point(105, 78);
            this.textBox_T1L.Name = "textBox_T1L";
            this.textBox_T1L.Size = new System.Drawing.Size(94, 21);
            this.textBox_T1L.TabIndex = 401;
            // 
            // label_T0L
            // 
            this.label_T0L.AutoEllipsis = true;
            this.label_T0L.Location = new System.Drawing.Point(298, 77);
            this.label_T0L.Name = "label_T0L";
            this.label_T0L.Size = new System.Drawing.Size(84, 20);
            this.label_T0L.TabIndex = 400;
            this.label_T0L.Text = "T0L:";
            this.label_T0L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label_T1L
            // 
            this.label_T1L.AutoEllipsis = true;
            this.label_T1L.Location = new System.Drawing.Point(15, 77);
            this.label_T1L.Name = "label_T1L";
            this.label_T1L.Size = new System.Drawing.Size(84, 20);
            this.label_T1L.TabIndex = 399;
            this.label_T1L.Text = "T1L:";
            this.label_T1L.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // UC_Capability_ChipTA8028
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.Controls.Add(this.label_T0LValue);
            this.Controls.Add(this.label_T1LValue);
            this.Controls.Add(this.textBox_T0L);
            this.Controls.Add(this.textBox_T1L);
            this.Controls.Add(this.label_T0L);
            this.Controls.Add(this.label_T1L);
            this.Controls.Add(this.label_T0HValue);
            this.Controls.Add(this.label_T1HValue);
            this.Controls.Add(this.label_CodeCycleValue);
            this.Controls.Add(this.textBox_GrayDepth);
            this.Controls.Add(this.numericUpDown_T1H);
            this.Controls.Add(this.numericUpDown_T0H);
            this.Controls.Add(this.numericUpDown_CodeCycle);
            this.Controls.Add(this.label_T0H);
            this.Controls.Add(this.label_T1H);
            this.Controls.Add(this.label_CodeCycle);
            this.Controls.Add(this.label_GrayDepth);
            this.Name = "UC_Capability_ChipTA8028";
            this.Size = new System.Drawing.Size(579, 137);
            this.Load += new System.EventHandler(this.UC_Capability_DriverChip3001_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_CodeCycle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T0H)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_T1H)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
