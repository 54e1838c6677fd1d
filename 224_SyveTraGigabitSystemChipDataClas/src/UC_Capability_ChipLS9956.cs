/*
 * Provides the LS9956 chip's settings panel, built on the shared LS capability control and offered
 * to the host through MEF. Assigning ScanBdProperty or SenderProperty runs UpdateParameters. That
 * sets _isIntialUI, reads the chip's extended parameters into the controls, then recalculates the
 * scan board capability and raises CapValueChanged. Two line blanking potential spinners are added
 * to the line culling group, and their changes are written back into the extended property;
 * several inherited controls are hidden on load. SaveGammaTable writes the current gamma curve to
 * a text file in the config folder.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using Common;
    using System.ComponentModel.Composition;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using UI;
    using UI.NewChip;
    using Nova.Windows.Forms;

    /// <summary>
    /// The MEF Export lets a composition container supply this control wherever a
    /// UC_Capability_Base is requested.
    /// </summary>
    [Export(typeof(UC_Capability_Base))]
    public class UC_Capability_ChipLS9956 : UC_Capability_ChipLS, ICapabilityUserControl
    {
        private IContainer components;
        private Dictionary<ScannerFunctionListEnum, bool> _scannerFunctionDic = new Dictionary<ScannerFunctionListEnum, bool>();
        private NumericUpDown numericUpDown_LineBlinkingPotentialOne;
        private NumericUpDown numericUpDown_LineBlinkingPotentialZero;
        private Label label_LineBlinkingPotential;
        private Label label_LineBlinkingPotentialRange;
        /// <summary>
        /// Reads through _chipInfo, which the constructor sets to a ChipLS9956Info, so this is
        /// usable right after construction.
        /// </summary>
        public ChipInterface.IScanBoardNewCapability ScanBdCapability
        {
            get { return _chipInfo.ScanBdCap; }
        }

        public ScanBoardProperty ScanBdProperty
        {
            get
            {
                return _scanBdProperty;
            }
            set
            {
                _scanBdProperty = value;
                // The extended property is replaced only when the chip property is a
                // ChipLS9956ExtendProperty; otherwise the previous one stays and is used by the
                // refresh below.
                if (_scanBdProperty.ChipPropey != null && _scanBdProperty.ChipPropey is ChipLS9956ExtendProperty)
                {
                    _extendProperty = _scanBdProperty.ChipPropey as ChipLS9956ExtendProperty;
                }

                UpdateParameters();
            }
        }

        public ClockAndPhaseValue ClkAndPhase
        {
            set { this._clkAndPhase = value; }
        }

        public SenderProperty SenderProperty
        {
            set
            {
                // UpdateParameters already runs UpdateCapability once. The second call here runs
                // with _isIntialUI false, so it skips the 3D sync but recalculates again and
                // raises CapValueChanged a second time.
                this._senderProperty = value;
                this.UpdateParameters();
                this.UpdateCapability();
            }
        }

        public event EventHandler CapValueChanged;

        public bool IsParametersValidate
        {
            get
            {
                return this.IsAllParasValid();
            }
        }

        public Dictionary<ScannerFunctionListEnum, bool> ScannerFunctionDic
        {
            set { this._scannerFunctionDic = value; }
        }

        public UC_Capability_ChipLS9956()
        {
            this.InitializeComponent();
            this.ChipType = ChipType.eChipTypeLS9956;
            this._chipInfo = new ChipLS9956Info();
            DoubleBuffered = true;
        }

        public virtual void UpdateParameters()
        {
            // _isIntialUI stays true for the whole read-and-recalculate pass, which is what lets
            // UpdateCapability sync the 3D setting; it is cleared afterwards.
            this._isIntialUI = true;

            this.InitalizaFromData();

            this.UpdateCapability();

            this._isIntialUI = false;
        }

        public void InitalizaFromData()
        {
            var decodeType = DecodeType.eDataCap;
            // Nothing is loaded until both the scan board property and an extended property exist;
            // the controls keep their current values.
            if (this._extendProperty == null || this._scanBdProperty == null)
            {
                return;
            }

            if (this._scanBdProperty.ChipPropey is ChipLSExtendProperty)
                this._extendProperty = this._scanBdProperty.ChipPropey as ChipLSExtendProperty;
            // The decode type always comes from the standard LED module settings once the guard
            // passes, so the eDataCap default above is never used for reading.
            decodeType = this._scanBdProperty.StandardLedModuleProp.DecType;
            this._extendProperty.ReadParamaters(false, decodeType);

            // The inherited controls are refreshed first, then the two line blanking spinners are
            // filled from the extended property.
            this.UpdateParamtersUI();

            this.SetNumericUpDownControlValue(numericUpDown_LineBlinkingPotentialZero, _extendProperty.LineBlankingPotentialZero);
            this.SetNumericUpDownControlValue(numericUpDown_LineBlinkingPotentialOne, _extendProperty.LineBlankingPotentialOne);
        }

        public override void UpdateCapability()
        {
            if (this._scanBdProperty != null && this._senderProperty != null)
            {
                // The capability is recalculated from the scan board settings and the sender's
                // field rate, so both properties must have been assigned.
                this._chipInfo.ScanBdCap.UpdateParameters(this._scanBdProperty, this._senderProperty.FieldRate);

                if (this._extendProperty != null && this._isIntialUI)
                {
                    // This parses as (Value3D == -1) != Is3DEnable, where -1 stands for 3D on. The
                    // parameter is rewritten only when it disagrees with the sender; for example,
                    // Value3D 0 with 3D enabled becomes -1.
                    if (_extendProperty.Value3D == -1 != this._senderProperty.Is3DEnable)
                    {
                        this._extendProperty.UpDate3DParam(this._senderProperty.Is3DEnable ? -1 : 0);
                    }
                }

                if (this.CapValueChanged != null)
                {
                    this.CapValueChanged(this, new EventArgs());
                }
                // The shift length is always forced to the points per driver and mirrored into
                // ShiftUnitNum.
                this._scanBdProperty.ShiftUnitNum = this._scanBdProperty.PointNumberPerDriver;
                if (this._extendProperty != null)
                {
                    this._extendProperty.ShiftLenth = this._scanBdProperty.PointNumberPerDriver;
                    this.textBox_moveStepLength.Text = this._extendProperty.ShiftLenth.ToString();
                }
                
            }
        }

        public override void SaveGammaTable()
        {
            string path = ConstValue.CONFIG_FOLDER + "Sc6618.gamdat"; ;
            
            // Any earlier file is removed so the listener starts writing a fresh one.
            File.Delete(path);
           
            TextWriterTraceListener myWriter = new TextWriterTraceListener(path,"GammaValueFile");
            myWriter.Flush();

            try
            {
                // GammaValue is stored at ten times scale. For example, 28 is passed as 2.8, while
                // the unscaled 28 is written to the header.
                int[] adjustedGammaTable = this._extendProperty.GetNewGammaTable(this._scanBdProperty.GammaValue / 10d, _extendProperty.GammaStartValue, _extendProperty.GammaShift, _extendProperty.GammaMaxValue, 0);

                // The header is the gamma value followed by GAMMADIVIDE, then 0, 200, the start
                // value and the max value, each followed by GAMMARANGEDIVIDE.
                myWriter.Write((this._scanBdProperty.GammaValue).ToString() + GAMMADIVIDE.ToString());
                myWriter.Write((0).ToString() + GAMMARANGEDIVIDE.ToString());
                myWriter.Write((200).ToString() + GAMMARANGEDIVIDE.ToString());
                myWriter.Write((_extendProperty.GammaStartValue).ToString() + GAMMARANGEDIVIDE.ToString());
                myWriter.Write((_extendProperty.GammaMaxValue).ToString() + GAMMARANGEDIVIDE.ToString());

                if (adjustedGammaTable != null)
                {
                    // Every entry except the last is followed by GAMMATABLEDIVIDE, so the table
                    // 10, 20, 30 is written as 10, separator, 20, separator, 30 with no trailing
                    // separator.
                    for (int i = 0; i < adjustedGammaTable.Length - 1; i++)
                    {

                        myWriter.Write(adjustedGammaTable[i].ToString() + GAMMATABLEDIVIDE.ToString());

                    }

                    myWriter.Write(adjustedGammaTable[adjustedGammaTable.Length - 1].ToString());
                }
                myWriter.Flush();
                myWriter.Close();
            }
            catch (Exception)
            {
                // Errors from building or writing the table are swallowed, but the writer is still
                // flushed and closed so the file is released.
                myWriter.Flush();
                myWriter.Close();
            }

        }

        private void UC_Capability_ChipLS9956_Load(object sender, EventArgs e)
        {
            // CapValueChanged, SetRange and SetVisible all run with _isIntialUI set, and it is
            // cleared only at the end.
            this._isIntialUI = true;

            if (this.CapValueChanged != null)
            {
                this.CapValueChanged(this, new EventArgs());
            }

            this.SetRange();
            this.SetVisible();
            this._isIntialUI = false;
        }

        /// <summary>
        /// Hides inherited controls that this chip does not use, including the row down voltage
        /// spinners that the line blanking handler still writes to.
        /// </summary>
        private void SetVisible()
        {
            this.label_Occupy.Visible = false;
            this.comboBoxWithTooltip_DutyCycle.Visible = false;
            this.label_Duty.Visible = false;
            this.label_moveStepLength.Visible = false;
            this.textBox_moveStepLength.Visible = false;

            this.checkBox_LineNoise.Visible = false;
            this.numericUpDown_LineNoise.Visible = false;
            this.label_LineNoise.Visible = false;
            this.label_RowEliminateVoltage.Visible = false;
            this.numericUpDown_RowDownVoltagePointOne.Visible = false;
            this.numericUpDown_RowDownVoltagePointTwo.Visible = false;
            this.numericUpDown_RowDownVoltagePointThree.Visible = false;
            this.label_RowDownVoltagePointLimit.Visible = false;
            this.checkBox_PulseModify.Visible = false;
            this.panel_PulseModify.Visible = false;
        }

        /// <summary>
        /// Both line blanking spinners are wired to this handler. It mirrors Zero and One into the
        /// hidden row down voltage spinners one and two, then sends the pair to the extended
        /// property.
        /// </summary>
        private void numericUpDown_LineBlinkingPotentialZero_ValueChanged(object sender, EventArgs e)
        {
            this.numericUpDown_RowDownVoltagePointOne.Value = this.numericUpDown_LineBlinkingPotentialZero.Value;
            this.numericUpDown_RowDownVoltagePointTwo.Value = this.numericUpDown_LineBlinkingPotentialOne.Value;
            this.SetLineBlinkingPotential();
        }

        private void SetLineBlinkingPotential()
        {
            // Nothing is written while no extended property is loaded or while _isChange is true.
            if (this._extendProperty == null || this._isChange)
            {
                return;
            }

            // The designer limits both spinners to 0–7, so these casts stay in that range; the
            // third potential is always sent as 0.
            int zeroVal = (int)this.numericUpDown_LineBlinkingPotentialZero.Value;
            int oneVal = (int)this.numericUpDown_LineBlinkingPotentialOne.Value;
            int thridVal = 0;

            this._extendProperty.SetLineBlankingPotential(zeroVal, oneVal, thridVal);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.label_LineBlinkingPotential = new System.Windows.Forms.Label();
            this.numericUpDown_LineBlinkingPotentialZero = new System.Windows.Forms.NumericUpDown();
            this.numericUpDown_LineBlinkingPotentialOne = new System.Windows.Forms.NumericUpDown();
            this.label_LineBlinkingPotentialRange = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).BeginInit();
            this.groupBox_RowDecoding.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).BeginInit();
            this.groupBox_PerformanceParameter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).BeginInit();
            this.LineCullingParameters.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampOne)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointThree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointTwo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointOne)).BeginInit();
            this.panel_PulseModify.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minPulse)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineNoise)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlinkingPotentialZero)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlinkingPotentialOne)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDown_OELoLevel
            // 
            this.numericUpDown_OELoLevel.Location = new System.Drawing.Point(153, 31);
            // 
            // groupBox_RowDecoding
            // 
            this.groupBox_RowDecoding.Location = new System.Drawing.Point(7, 114);
            // 
            // label_LineShadowTime
            // 
            this.label_LineShadowTime.Location = new System.Drawing.Point(13, 19);
            this.label_LineShadowTime.Size = new System.Drawing.Size(106, 20);
            // 
            // groupBox_PerformanceParameter
            // 
            this.groupBox_PerformanceParameter.Location = new System.Drawing.Point(7, 3);
            this.groupBox_PerformanceParameter.Size = new System.Drawing.Size(623, 96);
            // 
            // comboBoxWithTooltip_DutyCycle
            // 
            this.comboBoxWithTooltip_DutyCycle.Location = new System.Drawing.Point(462, 71);
            this.comboBoxWithTooltip_DutyCycle.Visible = false;
            // 
            // label_Occupy
            // 
            this.label_Occupy.Location = new System.Drawing.Point(356, 70);
            this.label_Occupy.Visible = false;
            // 
            // label_Duty
            // 
            this.label_Duty.Location = new System.Drawing.Point(544, 71);
            this.label_Duty.Visible = false;
            // 
            // label_MaxRefresh
            // 
            this.label_MaxRefresh.Location = new System.Drawing.Point(356, 18);
            // 
            // label_danweiHZ
            // 
            this.label_danweiHZ.Location = new System.Drawing.Point(544, 18);
            // 
            // comboBox_MaxRefresh
            // 
            this.comboBox_MaxRefresh.Location = new System.Drawing.Point(462, 18);
            // 
            // numericUpDown_Conpensate
            // 
            this.numericUpDown_Conpensate.Location = new System.Drawing.Point(129, 70);
            this.numericUpDown_Conpensate.Maximum = new decimal(new int[] {
            3,
            0,
            0,
            0});
            // 
            // label_Phase
            // 
            this.label_Phase.Location = new System.Drawing.Point(13, 70);
            // 
            // label_ClockPhase1
            // 
            this.label_ClockPhase1.Location = new System.Drawing.Point(206, 70);
            this.label_ClockPhase1.Text = "(0~3)";
            // 
            // crystalButton_Default
            // 
            this.crystalButton_Default.Location = new System.Drawing.Point(256, 70);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(206, 44);
            // 
            // textBox_BrightEfficiency
            // 
            this.textBox_BrightEfficiency.Location = new System.Drawing.Point(129, 43);
            // 
            // label_BrightEfficiency36
            // 
            this.label_BrightEfficiency36.Location = new System.Drawing.Point(13, 43);
            // 
            // label_OEHiLevel
            // 
            this.label_OEHiLevel.Location = new System.Drawing.Point(2, 34);
            // 
            // LineCullingParameters
            // 
            this.LineCullingParameters.Controls.Add(this.label_LineBlinkingPotentialRange);
            this.LineCullingParameters.Controls.Add(this.numericUpDown_LineBlinkingPotentialOne);
            this.LineCullingParameters.Controls.Add(this.numericUpDown_LineBlinkingPotentialZero);
            this.LineCullingParameters.Controls.Add(this.label_LineBlinkingPotential);
            this.LineCullingParameters.Location = new System.Drawing.Point(7, 195);
            this.LineCullingParameters.Size = new System.Drawing.Size(623, 108);
            this.LineCullingParameters.Controls.SetChildIndex(this.panel_PulseModify, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.label_RowEliminateMode, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.label_RowEliminateVoltage, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.numericUpDown_RowDownVoltagePointOne, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.numericUpDown_RowDownVoltagePointTwo, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.numericUpDown_RowDownVoltagePointThree, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.label_RowDownVoltagePointLimit, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.label_RowEliminationClamp, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.numericUpDown_RowDownClampOne, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.checkBox_PulseModify, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.numericUpDown_RowDownClampTwo, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.numericUpDown_RowDownClampThree, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.label_RowDownClampLimit, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.comboBox_RowEliminateModeOne, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.comboBox_RowEliminateModeTwo, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.comboBox_RowEliminateModeThree, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.checkBox_LineNoise, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.numericUpDown_LineNoise, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.label_LineNoise, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.label_LineBlinkingPotential, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.numericUpDown_LineBlinkingPotentialZero, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.numericUpDown_LineBlinkingPotentialOne, 0);
            this.LineCullingParameters.Controls.SetChildIndex(this.label_LineBlinkingPotentialRange, 0);
            // 
            // comboBox_RowEliminateModeThree
            // 
            this.comboBox_RowEliminateModeThree.Location = new System.Drawing.Point(239, 27);
            // 
            // comboBox_RowEliminateModeTwo
            // 
            this.comboBox_RowEliminateModeTwo.Location = new System.Drawing.Point(182, 27);
            // 
            // comboBox_RowEliminateModeOne
            // 
            this.comboBox_RowEliminateModeOne.Location = new System.Drawing.Point(129, 27);
            // 
            // label_RowDownClampLimit
            // 
            this.label_RowDownClampLimit.Location = new System.Drawing.Point(294, 82);
            // 
            // numericUpDown_RowDownClampThree
            // 
            this.numericUpDown_RowDownClampThree.Location = new System.Drawing.Point(239, 82);
            // 
            // numericUpDown_RowDownClampTwo
            // 
            this.numericUpDown_RowDownClampTwo.Location = new System.Drawing.Point(182, 82);
            // 
            // checkBox_PulseModify
            // 
            this.checkBox_PulseModify.Location = new System.Drawing.Point(354, 18);
            // 
            // numericUpDown_RowDownClampOne
            // 
            this.numericUpDown_RowDownClampOne.Location = new System.Drawing.Point(129, 82);
            // 
            // label_RowEliminationClamp
            // 
            this.label_RowEliminationClamp.Location = new System.Drawing.Point(13, 82);
            // 
            // label_RowDownVoltagePointLimit
            // 
            this.label_RowDownVoltagePointLimit.Location = new System.Drawing.Point(294, 136);
            // 
            // numericUpDown_RowDownVoltagePointThree
            // 
            this.numericUpDown_RowDownVoltagePointThree.Location = new System.Drawing.Point(239, 136);
            // 
            // numericUpDown_RowDownVoltagePointTwo
            // 
            this.numericUpDown_RowDownVoltagePointTwo.Location = new System.Drawing.Point(182, 136);
            // 
            // numericUpDown_RowDownVoltagePointOne
            // 
            this.numericUpDown_RowDownVoltagePointOne.Location = new System.Drawing.Point(129, 136);
            // 
            // label_RowEliminateVoltage
            // 
            this.label_RowEliminateVoltage.Location = new System.Drawing.Point(13, 136);
            this.label_RowEliminateVoltage.Text = "行消影电位0/1";
            // 
            // label_RowEliminateMode
            // 
            this.label_RowEliminateMode.Location = new System.Drawing.Point(13, 27);
            // 
            // panel_PulseModify
            // 
            this.panel_PulseModify.Location = new System.Drawing.Point(354, 44);
            this.panel_PulseModify.Size = new System.Drawing.Size(258, 57);
            // 
            // label_OEHiLevelLimit
            // 
            this.label_OEHiLevelLimit.Location = new System.Drawing.Point(202, 34);
            // 
            // numericUpDown_OEHiLevel
            // 
            this.numericUpDown_OEHiLevel.Location = new System.Drawing.Point(109, 31);
            // 
            // textBox_moveStepLength
            // 
            this.textBox_moveStepLength.Location = new System.Drawing.Point(462, 44);
            // 
            // label_moveStepLength
            // 
            this.label_moveStepLength.Location = new System.Drawing.Point(356, 44);
            // 
            // label_LineNoise
            // 
            this.label_LineNoise.Location = new System.Drawing.Point(186, 110);
            // 
            // numericUpDown_LineNoise
            // 
            this.numericUpDown_LineNoise.Location = new System.Drawing.Point(129, 109);
            // 
            // checkBox_LineNoise
            // 
            this.checkBox_LineNoise.Location = new System.Drawing.Point(15, 109);
            // 
            // label_LineBlinkingPotential
            // 
            this.label_LineBlinkingPotential.AutoSize = true;
            this.label_LineBlinkingPotential.Location = new System.Drawing.Point(13, 59);
            this.label_LineBlinkingPotential.Name = "label_LineBlinkingPotential";
            this.label_LineBlinkingPotential.Size = new System.Drawing.Size(83, 12);
            this.label_LineBlinkingPotential.TabIndex = 341;
            this.label_LineBlinkingPotential.Text = "行消影电位0/1";
            // 
            // numericUpDown_LineBlinkingPotentialZero
            // 
            this.numericUpDown_LineBlinkingPotentialZero.Location = new System.Drawing.Point(129, 54);
            this.numericUpDown_LineBlinkingPotentialZero.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LineBlinkingPotentialZero.Name = "numericUpDown_LineBlinkingPotentialZero";
            this.numericUpDown_LineBlinkingPotentialZero.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_LineBlinkingPotentialZero.TabIndex = 342;
            this.numericUpDown_LineBlinkingPotentialZero.ValueChanged += new System.EventHandler(this.numericUpDown_LineBlinkingPotentialZero_ValueChanged);
            // 
            // numericUpDown_LineBlinkingPotentialOne
            // 
            this.numericUpDown_LineBlinkingPotentialOne.Location = new System.Drawing.Point(182, 54);
            this.numericUpDown_LineBlinkingPotentialOne.Maximum = new decimal(new int[] {
            7,
            0,
            0,
            0});
            this.numericUpDown_LineBlinkingPotentialOne.Name = "numericUpDown_LineBlinkingPotentialOne";
            this.numericUpDown_LineBlinkingPotentialOne.Size = new System.Drawing.Size(51, 21);
            this.numericUpDown_LineBlinkingPotentialOne.TabIndex = 343;
            this.numericUpDown_LineBlinkingPotentialOne.ValueChanged += new System.EventHandler(this.numericUpDown_LineBlinkingPotentialZero_ValueChanged);
            // 
            // label_LineBlinkingPotentialRange
            // 
            this.label_LineBlinkingPotentialRange.AutoSize = true;
            this.label_LineBlinkingPotentialRange.Location = new System.Drawing.Point(239, 59);
            this.label_LineBlinkingPotentialRange.Name = "label_LineBlinkingPotentialRange";
            this.label_LineBlinkingPotentialRange.Size = new System.Drawing.Size(47, 12);
            this.label_LineBlinkingPotentialRange.TabIndex = 344;
            this.label_LineBlinkingPotentialRange.Text = "（0-7）";
            // 
            // UC_Capability_ChipLS9956
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "UC_Capability_ChipLS9937";
            this.Size = new System.Drawing.Size(741, 405);
            this.Load += new System.EventHandler(this.UC_Capability_ChipLS9956_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OELoLevel)).EndInit();
            this.groupBox_RowDecoding.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_shadow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_ShadowThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineShadow)).EndInit();
            this.groupBox_PerformanceParameter.ResumeLayout(false);
            this.groupBox_PerformanceParameter.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_Conpensate)).EndInit();
            this.LineCullingParameters.ResumeLayout(false);
            this.LineCullingParameters.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownClampOne)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointThree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointTwo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_RowDownVoltagePointOne)).EndInit();
            this.panel_PulseModify.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_minPulse)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_OEHiLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineNoise)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlinkingPotentialZero)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDown_LineBlinkingPotentialOne)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        #region ICapabilityUserControl 成员
        /// <summary>
        /// Forwards the interface property to the inherited IsUseDSignal, so both names read and
        /// write one value.
        /// </summary>
        bool ICapabilityUserControl.IsUseDSignal
        {
            get
            {
                return this.IsUseDSignal;
            }
            set
            {
                this.IsUseDSignal = value;
            }
        }
        #endregion
    }
}
