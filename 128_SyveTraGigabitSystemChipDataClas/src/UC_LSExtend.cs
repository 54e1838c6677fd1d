/*
 * A WinForms control that edits the extended settings of a scan board's LED driver chip, holding
 * them in a working ChipLSExtendProperty. Assigning ScanBdProp copies the board's chip settings
 * into that working object. Load sets an initialising flag, fills and ranges the controls, hides
 * controls that do not apply to the current chip model, and replays the gain and gamma handlers.
 * Saving runs ApplyData, which recomputes the working property, copies it back onto the board's
 * chip property and then writes derived timing and gamma fields onto the board. Several methods
 * derive the model name the same way before matching it against fixed names or lists.
 */
namespace SyveTra.GigabitSystem.ChipDataClass
{
    using Nova.Control;
    using SyveTra.GigabitSystem.Common;
    using SyveTra.GigabitSystem.UI;
    using SyveTra.GigabitSystem.UI.NewChip;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing.Drawing2D;
    using System.Runtime.ExceptionServices;
    using System.Security;
    using System.Windows.Forms;

    public partial class UC_LSExtend : UC_ChipExtendBase
    {
        /// <summary>
        /// Working copy edited by this control. ScanBdProp's setter copies the incoming settings
        /// into this existing object rather than replacing it, and ApplyData copies it back out, so
        /// it must be created before either runs.
        /// </summary>
        public ChipLSExtendProperty _extendProperty;
        protected string[] _eliminateModle;
        protected string[] _bankPreset;
        private int _tempPrePull1;
        private int _tempPrePull2;
        private int _tempPrePull3;
        public CheckBox checkBox_32Port9929;
        public CheckBox checkBox_GainSynchronous;
        public CheckBox checkBox_GammaParameter;
        public CheckBox checkBox_IsNewPcbVersion;
        public CheckBox checkBox_OpenTestSwitch;
        public CheckBox checkBox_PassThrough;
        public CheckBox checkBox_RowJiangPing;
        public ComboBoxWithTooltip comboBox_16To16;
        public ComboBox comboBox_RGBSort;
        public ComboBoxWithTooltip comboBox_StartRefresh;
        public ComboBoxWithTooltip comboBox_highNumber;
        public ComboBoxWithTooltip comboBoxWithTooltip_EliminateModle;
        public ComboBoxWithTooltip comboBoxWithTooltip_LineDutyCycle;
        public CrystalButton crystalButton_Conpensate;
        public CrystalButton crystalButton_DefaultGamma;
        public CrystalButton crystalButton_LineClockPhaseDefual;
        public CrystalButton crystalButton_SewndData;
        public CrystalButton crystalButton_Test;
        public FloatNumberTextbox floatNumberTextbox_BlueGain;
        public FloatNumberTextbox floatNumberTextbox_GreenGain;
        public FloatNumberTextbox floatNumberTextbox_RedGain;
        public GroupBox groupBox_AnotherConfig;
        public GroupBox groupBox_AnotherShadow;
        public GroupBox groupBox_Gain;
        public GroupBox groupBox_NormalSet;
        public GroupBox groupBox_RowConfig;
        public HScrollBar hScrollBar_BGain;
        public HScrollBar hScrollBar_GGain;
        public HScrollBar hScrollBar_RGain;
        public Hashtable _hsTable = null;
        /// <summary>
        /// Load sets this to true before filling the controls and clears it as its final step.
        /// </summary>
        protected bool _isChangeValue = false;
        protected bool _isIntial = false;
        protected ScanBoardProperty _scanBdProp = null;
        protected bool _textValueIsChanged = false;
        public Label label14;
        public Label label__ColUpVoltateLimit;
        public Label label_16To16;
        public Label label_BGain;
        public Label label_BGainUnit;
        public Label label_ColEliminateUpPointLimit;
        public Label label_ConpenSation;
        public Label label_Conpensate_range;
        public Label label_CourrentThresholdVoltage;
        public Label label_CourrentThresholdVoltageLimit;
        public Label label_EliminateModle;
        public Label label_EliminateTheWordGhost;
        public Label label_FirstCompsation;
        public Label label_FirstLineRedL;
        public Label label_FixValue;
        public Label label_FixValueRange;
        public Label label_Frame;
        public Label label_Frame_range;
        public Label label_Frequence;
        public Label label_GGain;
        public Label label_GGainUnit;
        public Label label_GammaModulus9960;
        public Label label_GammaParaRange;
        public Label label_GammaShiftRange;
        public Label label_GammaStep;
        public Label label_Hz;
        public Label label_HighGrayCompsention;
        public Label label_HighGrayCompsentionRange;
        public Label label_HighGrayRange;
        public Label label_LineCharge9929;
        public Label label_LineChargeval;
        public Label label_LineClockPhase;
        public Label label_LineClockPhaseLimit;
        public Label label_LineDutyCycle;
        public Label label_LineDutyCycleLimit;
        public Label label_LineOutPutDalay;
        public Label label_LineOutPutDalayLimit;
        public Label label_LowGrayCompsention;
        public Label label_LowGrayCompsentionRange;
        public Label label_LowGrayOffsetCompsention;
        public Label label_LowGrayRange;
        public Label label_MHz;
        public Label label_MaxGama;
        public Label label_MidGrayCompsention;
        public Label label_ModePinControl;
        public Label label_ModePinControlRange;
        public Label label_OpenTestGrade;
        public Label label_OpenTestGradeRange;
        public Label label_PrePullParameter;
        public Label label_PrePullParameterArange;
        public Label label_RGBSort;
        public Label label_RGain;
        public Label label_RGainUnit;
        public Label label_ROScale;
        public Label label_ROScaleRange;
        public Label label_RowMergeMode;
        public Label label_RowMergeModeLimit;
        public Label label_StartColor;
        public Label label_StartColorLimit;
        public Label label_StartRefresh;
        public Label label_StartScan;
        public Label label_StartScanLimit;
        public Label label_UnderEliminateGhosting;
        public Label label_contrast;
        private Label label_GrayBits;
        public Label label_highNumber;
        public Label label_maxBrightValue;
        public Label label_lowGrayOffsetCompsentionRange;
        public Label label_minGama;
        public Label label_sysClkAndPhase;
        public Label label_GreyColorCompensation;
        public Label label_sysClkAndPhase_range;
        public NumericUpDown numericUpDown_blueJumpOne;
        public NumericUpDown numericUpDown_blueJumpFive;
        public NumericUpDown numericUpDown_blueJumpFour;
        public NumericUpDown numericUpDown_blueJumpThree;
        public NumericUpDown numericUpDown_blueJumpTwo;
        public NumericUpDown numericUpDown_blueOpenTest;
        public NumericUpDown numericUpDown_ColEliminateUpPointOne;
        public NumericUpDown numericUpDown_ColEliminateUpPointThree;
        public NumericUpDown numericUpDown_ColEliminateUpPointTwo;
        public NumericUpDown numericUpDown_ColUpVoltateOne;
        public NumericUpDown numericUpDown_ColUpVoltateThree;
        public NumericUpDown numericUpDown_ColUpVoltateTwo;
        public NumericUpDown numericUpDown_Conpensate;
        public NumericUpDown numericUpDown_CourrentThresholdVoltageOne;
        public NumericUpDown numericUpDown_CourrentThresholdVoltageThree;
        public NumericUpDown numericUpDown_CourrentThresholdVoltageTwo;
        public NumericUpDown numericUpDown_FirstLineBlue;
        public NumericUpDown numericUpDown_FirstLineGreen;
        public NumericUpDown numericUpDown_FirstLineRed;
        public NumericUpDown numericUpDown_Frame;
        public NumericUpDown numericUpDown_FixValue;
        public NumericUpDown numericUpDown_GammaValue;
        public NumericUpDown numericUpDown_LineCharge;
        public NumericUpDown numericUpDown_LineClockPhase;
        public NumericUpDown numericUpDown_LineOutPutDalay;
        public NumericUpDown numericUpDown_ModePinControlOne;
        public NumericUpDown numericUpDown_ModePinControlThree;
        public NumericUpDown numericUpDown_ModePinControlTwo;
        public NumericUpDown numericUpDown_ROScale;
        public NumericUpDown numericUpDown_RowMergeMode;
        public NumericUpDown numericUpDown_StartColorFour;
        public NumericUpDown numericUpDown_StartColorOne;
        public NumericUpDown numericUpDown_StartColorThree;
        public NumericUpDown numericUpDown_StartColorTwo;
        public NumericUpDown numericUpDown_StartScanFour;
        public NumericUpDown numericUpDown_StartScanOne;
        public NumericUpDown numericUpDown_StartScanThree;
        public NumericUpDown numericUpDown_StartScanTwo;
        public NumericUpDown numericUpDown_greenJumpFive;
        public NumericUpDown numericUpDown_greenJumpFour;
        public NumericUpDown numericUpDown_greenJumpOne;
        public NumericUpDown numericUpDown_greenJumpThree;
        public NumericUpDown numericUpDown_greenJumpTwo;
        public NumericUpDown numericUpDown_greenOpenTest;
        public NumericUpDown numericUpDown_redJumpFive;
        public NumericUpDown numericUpDown_redJumpFour;
        public NumericUpDown numericUpDown_redJumpOne;
        public NumericUpDown numericUpDown_redJumpThree;
        public NumericUpDown numericUpDown_redJumpTwo;
        public NumericUpDown numericUpDown_redOpenTest;
        public NumericUpDown numericUpDown_maxBrightValue;
        public NumericUpDown numericUpDown_sysClkAndPhase;
        public NumericUpDown numericUpDownVal0;
        public NumericUpDown numericUpDownVal1;
        public NumericUpDown numericUpDownVal2;
        public NumericUpDown textBox_GammaStep;
        public TextBox textBox_minGama;
        public TextBox textBox_MaxGama;
        public TextBox textBox_contrast;
        private TextBox textBox_GrayLevel;
        public TabControl tabControl_Extend;
        public TabPage tabPage_Common;
        public TabPage tabPage_Extend;
        /// <summary>
        /// Exposes the scan board whose chip settings this control edits; ApplyData and
        /// GetDataToScanBdProp write their results onto it.
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                return this._scanBdProp;
            }
            set
            {
                // The as-cast yields null for any chip property that is not a
                // ChipLSExtendProperty, so other property types are skipped and _extendProperty
                // keeps its earlier values. The value itself must not be null, because ChipPropey
                // is read from it before any check.
                if ((value.ChipPropey != null) && ((value.ChipPropey as ChipLSExtendProperty) != null))
                {
                    (value.ChipPropey as ChipLSExtendProperty).CopyTo(this._extendProperty);
                }
                // The board is stored even when its chip settings were not copied, so a later
                // ApplyData still writes to it.
                this._scanBdProp = value;
            }
        }
        public Panel panel1;
        public Panel panel_GammaParan;

        /// <summary>
        /// Models that show the gray-level label and textbox in SetPaint9005, and for which
        /// GetDataToScanBdProp forces the gray level to 16.
        /// </summary>
        private List<string> ShowGrayList = new List<string>() { "LS9937", "LS9956", "LS9937D" };

        #region Component Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public UC_LSExtend()
        {
            InitializeComponent();
        }

        #endregion

        /// <summary>
        /// In .NET Framework 4 and later, HandleProcessCorruptedStateExceptions together with
        /// SecurityCritical lets this method's catch also receive corrupted-state exceptions such
        /// as access violations. The empty catch then swallows every failure, and any steps after
        /// the failing one are skipped.
        /// </summary>
        [HandleProcessCorruptedStateExceptions, SecurityCritical]
        private void UC_LSExtend_Load(object sender, EventArgs e)
        {
            try
            {
                this._isIntial = true;
                // Translate runs first so that texts are set before ranges and values are applied.
                this.Translate();
                // SetRange is skipped in the designer, where the runtime chip data is not in use.
                if (!base.DesignMode)
                {
                    this.SetRange();
                }
                // Controls are filled from the working property, which ScanBdProp's setter may
                // already have loaded.
                this.Initilize(this._extendProperty);

                // The Set*Paint calls run after the values are loaded and only change visibility.
                // They are independent, but a control hidden by one of them is not shown again by
                // a later one.
                this.SetErrorPaint();
                this.SetFixValuePaint();
                this.SetOpenDetectionPaint();
                this.SetColEliminateUpPointOnePaint();
                this.SetModePinControlOnePaint();
                this.SetPaint9917();
                this.SetPaint9961();
                this.SetPaint9005();
                // Each handler is removed before it is added, so running Load more than once never
                // attaches the same LostFocus handler twice. Removing a handler that is not
                // attached does nothing.
                this.floatNumberTextbox_RedGain.LostFocus -= new EventHandler(this.floatNumberTextbox_RedGain_LostFocus);
                this.floatNumberTextbox_GreenGain.LostFocus -= new EventHandler(this.floatNumberTextbox_GreenGain_LostFocus);
                this.floatNumberTextbox_BlueGain.LostFocus -= new EventHandler(this.floatNumberTextbox_BlueGain_LostFocus);
                this.floatNumberTextbox_RedGain.LostFocus += new EventHandler(this.floatNumberTextbox_RedGain_LostFocus);
                this.floatNumberTextbox_GreenGain.LostFocus += new EventHandler(this.floatNumberTextbox_GreenGain_LostFocus);
                this.floatNumberTextbox_BlueGain.LostFocus += new EventHandler(this.floatNumberTextbox_BlueGain_LostFocus);
                // The scroll handlers are called directly with null sender and args to sync the
                // gain displays with the loaded values, so they must tolerate nulls. They are
                // skipped in the designer.
                if (!base.DesignMode)
                {
                    this.hScrollBar_RGain_Scroll(null, null);
                    this.hScrollBar_GGain_Scroll(null, null);
                    this.hScrollBar_BGain_Scroll(null, null);
                }
                // Unlike the scroll replays, this call also runs in design mode. It applies the
                // gamma checkbox's effect on the controls for the loaded state.
                this.checkBox_GammaParameter_CheckedChanged(null, null);
                this._isIntial = false;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Hides the new-PCB-version checkbox only when the derived model name is LS9917; every
        /// other model leaves it as the designer set it.
        /// </summary>
        private void SetPaint9961()
        {
            string temp = "";
            // The comparison uses the enum's underlying order. Types above LS9031 use their full
            // name; the rest take the segment after the first underscore, so a name such as
            // "X_LS9917" becomes "LS9917". A name without an underscore throws
            // IndexOutOfRangeException, which Load's catch swallows.
            if (ChipType > ChipType.LS9031)
            {
                temp = ChipTypeHelper.ChipName(ChipType);
            }
            else
            {
                temp = ChipTypeHelper.ChipName(ChipType).Split('_')[1];
            }

            if ("LS9917".Equals(temp))
            {
                checkBox_IsNewPcbVersion.Visible = false;
            }
        }

        /// <summary>
        /// For LS9917, hides the gain group and the ghost-elimination controls, including the
        /// eliminate-mode combo box. Other models are unchanged.
        /// </summary>
        private void SetPaint9917()
        {
            string temp = "";
            if (ChipType > ChipType.LS9031)
            {
                temp = ChipTypeHelper.ChipName(ChipType);
            }
            else
            {
                temp = ChipTypeHelper.ChipName(ChipType).Split('_')[1];
            }

            if ("LS9917".Equals(temp))
            {
                groupBox_Gain.Visible = false;
                label_EliminateTheWordGhost.Visible = false;
                numericUpDown_ColEliminateUpPointOne.Visible = false;
                numericUpDown_ColEliminateUpPointTwo.Visible = false;
                numericUpDown_ColEliminateUpPointThree.Visible = false;
                label_ColEliminateUpPointLimit.Visible = false;
                label_EliminateModle.Visible = false;
                comboBoxWithTooltip_EliminateModle.Visible = false;
            }
        }

        /// <summary>
        /// For LS9005, hides the first-line, open-test, ghost-elimination and row-configuration
        /// controls. It then sets gray-level visibility for every model and hides the contrast
        /// controls for LS9937D.
        /// </summary>
        private void SetPaint9005()
        {
            string temp = "";
            if (ChipType > ChipType.LS9031)
            {
                temp = ChipTypeHelper.ChipName(ChipType);
            }
            else
            {
                temp = ChipTypeHelper.ChipName(ChipType).Split('_')[1];
            }

            if ("LS9005".Equals(temp))
            {
                numericUpDown_FirstLineRed.Visible = false;
                numericUpDown_FirstLineGreen.Visible = false;
                numericUpDown_FirstLineBlue.Visible = false;
                label_FirstLineRedL.Visible = false;
                checkBox_OpenTestSwitch.Visible = false;
                crystalButton_Test.Visible = false;
                label_UnderEliminateGhosting.Visible = false;
                numericUpDown_ColUpVoltateOne.Visible = false;
                numericUpDown_ColUpVoltateTwo.Visible = false;
                numericUpDown_ColUpVoltateThree.Visible = false;
                label__ColUpVoltateLimit.Visible = false;
                label_EliminateTheWordGhost.Visible = false;
                numericUpDown_ColEliminateUpPointOne.Visible = false;
                numericUpDown_ColEliminateUpPointTwo.Visible = false;
                numericUpDown_ColEliminateUpPointThree.Visible = false;
                label_ColEliminateUpPointLimit.Visible = false;
                label_OpenTestGrade.Visible = false;
                numericUpDown_redOpenTest.Visible = false;
                numericUpDown_greenOpenTest.Visible = false;
                numericUpDown_blueOpenTest.Visible = false;
                panel1.Visible = false;
                groupBox_AnotherShadow.Visible = false;
                groupBox_RowConfig.Visible = false;
                label_FirstCompsation.Visible = false;
            }
            // The chained assignment gives the label and the textbox the same visibility: shown
            // only for models in ShowGrayList and hidden for all others, which also overrides any
            // designer setting.
            label_GrayBits.Visible = textBox_GrayLevel.Visible = ShowGrayList.Contains(temp);
            if ("LS9937D".Equals(temp))
            {
                // LS9937D is in ShowGrayList, so it shows the gray-level controls but hides the
                // contrast controls.
                this.label_contrast.Visible = textBox_contrast.Visible = false;
            }
        }

        private void SetOpenDetectionPaint()
        {
            string temp = "";
            if (ChipType > ChipType.LS9031)
            {
                // A '/' is appended to the name before it is looked up in both of SDKRelation's
                // open-detection lists.
                temp = ChipTypeHelper.ChipName(ChipType) + "/";
            }
            else
            {
                temp = ChipTypeHelper.ChipName(ChipType).Split('_')[1] + "/";
            }

            // Models missing from the open-detection list lose the whole open-test group,
            // including the range label and the Test button.
            if (!SDKRelation.SetOpenDetection.Contains(temp))
            {
                checkBox_OpenTestSwitch.Visible = false;
                label_OpenTestGrade.Visible = false;
                numericUpDown_redOpenTest.Visible = false;
                numericUpDown_greenOpenTest.Visible = false;
                numericUpDown_blueOpenTest.Visible = false;
                label_OpenTestGradeRange.Visible = false;
                crystalButton_Test.Visible = false;
            }
            // This check runs independently of the first one. A model in the no-button list keeps
            // its open-test fields but loses the Test button.
            if (SDKRelation.SetOpenDetectionNoBtn.Contains(temp))
            {
                crystalButton_Test.Visible = false;
            }
        }

        /// <summary>
        /// Does nothing here. Load calls it first, so an override can set control texts before
        /// ranges and values are applied.
        /// </summary>
        public virtual void Translate()
        {
        }

        public override void SaveDataParam()
        {
            this.ApplyData();
        }

        /// <summary>
        /// The order matters: GetLS99xxChipIP runs first, then the port phase is updated from the
        /// board's physical data group count, and then the parameters are recomputed and
        /// reinitialised. Only after that is the result copied to the board. _scanBdProp must be
        /// set, and if its chip property is not a ChipLSExtendProperty, the as-cast hands CopyTo a
        /// null target.
        /// </summary>
        public void ApplyData()
        {
            this.GetLS99xxChipIP();
            this._extendProperty.UpdateNovaPortPhase(this._scanBdProp.PhysicalDataGroupNum);
            this._extendProperty.UpdateParamaters(false);
            this._extendProperty.Initailize(true);

            //change Chip Param to ScanBoardProperty
            this._extendProperty.CopyTo(this._scanBdProp.ChipPropey as ChipLSExtendProperty);
            // Runs last so that the derived board fields read the recomputed values rather than
            // those from before ApplyData.
            this.GetDataToScanBdProp();
        }

        /// <summary>
        /// Copies refresh factor, subfield count, clock division, gray levels, shift length and
        /// gamma values from the working property onto the scan board, using the same model-name
        /// derivation as the Set*Paint methods.
        /// </summary>
        private void GetDataToScanBdProp()
        {
            string temp;
            if (ChipType > ChipType.LS9031)
            {
                temp = ChipTypeHelper.ChipName(ChipType);
            }
            else
            {
                temp = ChipTypeHelper.ChipName(ChipType).Split('_')[1];
            }
            this._scanBdProp.RefNumPerVs = this._extendProperty.Factor;
            this._scanBdProp.SubFields = this._extendProperty.SubFrameNum;
            // The byte casts keep only the low 8 bits in the default unchecked context, so a
            // division of 300 would be stored as 44.
            this._scanBdProp.DclkUnitCycle = (byte)this._extendProperty.FrequenceDivsion;
            byte igrayLevel = (byte)this._extendProperty.BitsNum;
            // Models in ShowGrayList always get 16 here, whatever BitsNum holds.
            if (ShowGrayList.Contains(temp))
                igrayLevel = 16;
            // All eight subfield intensities get the same level. For example, BitsNum 14 on an
            // unlisted model gives eight entries of 14, while LS9956 gives eight entries of 16.
            byte[] subFrameIntensity = { igrayLevel, igrayLevel, igrayLevel, igrayLevel, igrayLevel, igrayLevel, igrayLevel, igrayLevel };
            this._scanBdProp.SubFieldPart = subFrameIntensity;
            this._scanBdProp.ShiftUnitNum = this._extendProperty.ShiftLenth;
            // The gamma start, shift and maximum values are stored under the board's ash, step and
            // maximum-gamma fields.
            this._scanBdProp.AshValue = this._extendProperty.GammaStartValue;
            this._scanBdProp.StepValue = this._extendProperty.GammaShift;
            this._scanBdProp.MaxGammaValue = this._extendProperty.GammaMaxValue;
        }
    }
}
