/*
 * A WinForms chip-extension page, exported through MEF as a UC_ChipExtendBase, that edits the
 * MBI5850 settings of a scan board. Assigning ScanBdProp stores clones of the board and its chip
 * property, and the page then works on the cloned chip property, _extendProperty. UpdateDataParam
 * pushes that working copy into the ordinary or senior tab, chosen by IsAdvancedMode.
 * SaveDataParam reads the visible tab back and copies the custom part into every auto refresh-rate
 * entry of the board. ScanBdProp must be assigned before its getter, UpdateDataParam or
 * SaveDataParam run, because all three dereference the cloned state without null checks.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SyveTra.GigabitSystem.Common;
using System.ComponentModel.Composition;
using SyveTra.GigabitSystem.UI.NewChip;
using SyveTra.GigabitSystem.ChipDataClass;
using Nova.Control;
using Nova.Control.Button;

namespace SyveTra.GigabitSystem.UI
{
    [Export(typeof(SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase))]
    public partial class UC_MBI5850Extend : SyveTra.GigabitSystem.UI.NewChip.UC_ChipExtendBase
    {
        #region 内部变量
        byte[] _gammaTable = new byte[512];
        Nova.Control.Button.PopButton _popButton = null;
        /// <summary>
        /// Fallback captions and messages, used as they are when the language table has no matching
        /// key; Translate overwrites only the ones it finds.
        /// </summary>
        string _str_SeniorMode = "高级模式";
        string _str_OrdinaryMode = "普通模式"; 
        string _str_SendSuccesed = "发送成功！";
        string _str_SendFailed = "发送失败！";
        string _str_InputDataFormat = "格式不正确！（请输入0x00 ~0xFF之间两位十六进制数）";
        string _str_Tag_SetConfigRegister = "SetConfigRegister";
        /// <summary>
        /// Working copy of the chip property that every UI read and write goes through; it is a
        /// clone, so edits reach the caller only through the ScanBdProp getter or the references
        /// set in UpdateDataParam.
        /// </summary>
        ChipMBI5850RGBVExtendProperty _extendProperty;
        /// <summary>
        /// Clone of the board property last assigned through ScanBdProp; the ScanBdProp getter and
        /// UpdateAutoRefreshParam read and update this clone.
        /// </summary>
        Common.ScanBoardProperty _scanBdProp;
        bool _textValueIsChanged = false;
        /// <summary>
        /// Taken by reference from the incoming chip property in the ScanBdProp setter, not cloned,
        /// so it stays shared with that object.
        /// </summary>
        CurrentGainStepInfo _currentGainStepInfo = null;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region 控件
        /// <summary>
        /// Controls of the two tab pages; SaveDataParam treats tab index 0 as the ordinary page and
        /// any other index as the senior page.
        /// </summary>
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel_Senior;
        private System.Windows.Forms.GroupBox groupBox_BlueReg2;
        private System.Windows.Forms.TextBox textBox_B2_Register2_High;
        private System.Windows.Forms.TextBox textBox_B2_Register3_Low;
        private System.Windows.Forms.Label label_BlueReg2Low;
        private System.Windows.Forms.TextBox textBox_B2_Register2_Low;
        private System.Windows.Forms.Label label_BlueReg2High;
        private System.Windows.Forms.TextBox textBox_B2_Register1_High;
        private System.Windows.Forms.Label label_BlueReg2Group3;
        private System.Windows.Forms.TextBox textBox_B2_Register1_Low;
        private System.Windows.Forms.Label label_BlueReg2Group2;
        private System.Windows.Forms.Label label_BlueReg2Group1;
        private System.Windows.Forms.TextBox textBox_B2_Register3_High;
        private System.Windows.Forms.GroupBox groupBox_GobleReg1;
        private System.Windows.Forms.TextBox textBox_Global_Register2_High;
        private System.Windows.Forms.TextBox textBox_Global_Register3_Low;
        private System.Windows.Forms.Label label_GobleReg1Low;
        private System.Windows.Forms.TextBox textBox_Global_Register2_Low;
        private System.Windows.Forms.Label label_GobleReg1hight;
        private System.Windows.Forms.TextBox textBox_Global_Register1_High;
        private System.Windows.Forms.Label label_GobleReg1Group3;
        private System.Windows.Forms.TextBox textBox_Global_Register1_Low;
        private System.Windows.Forms.Label label_GobleReg1Group2;
        private System.Windows.Forms.Label label_GobleReg1Group1;
        private System.Windows.Forms.TextBox textBox_Global_Register3_high;
        private System.Windows.Forms.GroupBox groupBox_BlueReg1;
        private System.Windows.Forms.TextBox textBox_B1_Register2_High;
        private System.Windows.Forms.TextBox textBox_B1_Register3_Low;
        private System.Windows.Forms.Label label_BlueReg1Low;
        private System.Windows.Forms.TextBox textBox_B1_Register2_Low;
        private System.Windows.Forms.Label label_BlueReg1High;
        private System.Windows.Forms.TextBox textBox_B1_Register1_High;
        private System.Windows.Forms.Label label_BlueReg1Group3;
        private System.Windows.Forms.TextBox textBox_B1_Register1_Low;
        private System.Windows.Forms.Label label_BlueReg1Group2;
        private System.Windows.Forms.Label label_BlueReg1Group1;
        private System.Windows.Forms.TextBox textBox_B1_Register3_High;
        private System.Windows.Forms.GroupBox groupBox_GobleReg2;
        private System.Windows.Forms.TextBox textBox_Global_Register5_High;
        private System.Windows.Forms.TextBox textBox_Global_Register6_Low;
        private System.Windows.Forms.Label label_GobleReg2Low;
        private System.Windows.Forms.TextBox textBox_Global_Register5_Low;
        private System.Windows.Forms.Label label_GobleReg2High;
        private System.Windows.Forms.TextBox textBox_Global_Register4_High;
        private System.Windows.Forms.Label label_GobleReg2Group3;
        private System.Windows.Forms.TextBox textBox_Global_Register4_Low;
        private System.Windows.Forms.Label label_GobleReg2Group2;
        private System.Windows.Forms.Label label_GobleReg2Group1;
        private System.Windows.Forms.TextBox textBox_Global_Register6_high;
        private System.Windows.Forms.GroupBox groupBox_GreenReg2;
        private System.Windows.Forms.TextBox textBox_G2_Register2_High;
        private System.Windows.Forms.TextBox textBox_G2_Register3_Low;
        private System.Windows.Forms.Label label_GreenReg2Low;
        private System.Windows.Forms.TextBox textBox_G2_Register2_Low;
        private System.Windows.Forms.Label label_GreenReg2High;
        private System.Windows.Forms.TextBox textBox_G2_Register1_High;
        private System.Windows.Forms.Label label_GreenReg2Group3;
        private System.Windows.Forms.TextBox textBox_G2_Register1_Low;
        private System.Windows.Forms.Label label_GreenReg2Group2;
        private System.Windows.Forms.Label label_GreenReg2Group1;
        private System.Windows.Forms.TextBox textBox_G2_Register3_High;
        private System.Windows.Forms.GroupBox groupBox_GreenReg1;
        private System.Windows.Forms.TextBox textBox_G1_Register2_High;
        private System.Windows.Forms.TextBox textBox_G1_Register3_Low;
        private System.Windows.Forms.Label label_GreenReg1Low;
        private System.Windows.Forms.TextBox textBox_G1_Register2_Low;
        private System.Windows.Forms.Label label_GreenReg1High;
        private System.Windows.Forms.TextBox textBox_G1_Register1_High;
        private System.Windows.Forms.Label label_GreenReg1Group3;
        private System.Windows.Forms.TextBox textBox_G1_Register1_Low;
        private System.Windows.Forms.Label label_GreenReg1Group2;
        private System.Windows.Forms.Label label_GreenReg1Group1;
        private System.Windows.Forms.TextBox textBox_G1_Register3_High;
        private System.Windows.Forms.GroupBox groupBox_RedReg2;
        private System.Windows.Forms.TextBox textBox_R2_Register2_High;
        private System.Windows.Forms.TextBox textBox_R2_Register3_Low;
        private System.Windows.Forms.Label label_RedReg2Low;
        private System.Windows.Forms.TextBox textBox_R2_Register2_Low;
        private System.Windows.Forms.Label label_RedReg2High;
        private System.Windows.Forms.TextBox textBox_R2_Register1_High;
        private System.Windows.Forms.Label label_RedReg2Group3;
        private System.Windows.Forms.TextBox textBox_R2_Register1_Low;
        private System.Windows.Forms.Label label_RedReg2Group2;
        private System.Windows.Forms.Label label_RedReg2Group1;
        private System.Windows.Forms.TextBox textBox_R2_Register3_High;
        private System.Windows.Forms.GroupBox groupBox_RedReg1;
        private System.Windows.Forms.TextBox textBox_R1_Register2_High;
        private System.Windows.Forms.TextBox textBox_R1_Register3_Low;
        private System.Windows.Forms.Label label_RedReg1Low;
        private System.Windows.Forms.TextBox textBox_R1_Register2_Low;
        private System.Windows.Forms.Label label_RedReg1High;
        private System.Windows.Forms.TextBox textBox_R1_Register1_High;
        private System.Windows.Forms.Label label_RedReg1Group3;
        private System.Windows.Forms.TextBox textBox_R1_Register1_Low;
        private System.Windows.Forms.Label label_RedReg1Group2;
        private System.Windows.Forms.Label label_RedReg1Group1;
        private System.Windows.Forms.TextBox textBox_R1_Register3_High;
        private System.Windows.Forms.TabPage tabPage_senior;
        private System.Windows.Forms.TabPage tabPage_ordinary;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.Panel panel_Mask;
        private Nova.Control.CrystalButton crystalButton_Send;
        private Nova.Control.CrystalButton crystalButton_Advance;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label_BGain;
        private System.Windows.Forms.Label label_GGain;
        private System.Windows.Forms.Label label_RGain;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShowsTheGhostGear_R;
        private System.Windows.Forms.Label label_GhostEliminationGearSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShowsTheGhostGear_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShowsTheGhostGear_B;
        private System.Windows.Forms.Label label_GradientOptimizeGearSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShowsTheGeargradualGhost_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShowsTheGeargradualGhost_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_ShowsTheGeargradualGhost_B;
        private System.Windows.Forms.Label label_DarkBlockCompensationOne;
        private System.Windows.Forms.Label label_DarkBlockCompensationTwo;
        private System.Windows.Forms.Label label_DarkBlockCompensationThree;
        private System.Windows.Forms.Label label_LowAshCompensationGearSetting;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenGhostGear_1_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenGhostGear_1_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenGhostGear_1_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenGhostGear_3_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenGhostGear_2_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenGhostGear_3_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensation_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenGhostGear_2_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenGhostGear_3_G;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensation_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_HiddenGhostGear_2_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_LowAshCompensation_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_Gain_B;
        private System.Windows.Forms.NumericUpDown numericUpDown_Gain_R;
        private System.Windows.Forms.NumericUpDown numericUpDown_Gain_G;
        private System.Windows.Forms.Label label_Gain;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Nova.Control.CrystalButton crystalButton_CustomScan;
        private System.Windows.Forms.Panel panel_AdjustGamma;
        private Nova.Control.Button.PopButton popButton_BType;
        private Nova.Control.Button.PopButton popButton_AType;
        private Nova.Control.Button.PopButton popButton_ManuallySet;
        private Nova.Control.Button.PopButton popButton_DType;
        private System.Windows.Forms.Label label_GammaAdjust;
        private Nova.Control.Button.PopButton popButton_CType;
        private System.Windows.Forms.GroupBox groupBox_Gain;
        private System.Windows.Forms.CheckBox checkBox_GainSynchronous;
        private System.Windows.Forms.Label label_BGainUnit;
        private System.Windows.Forms.Label label_GGainUnit;
        private System.Windows.Forms.Label label_RGainUnit;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_BlueGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_GreenGain;
        private Nova.Control.FloatNumberTextbox floatNumberTextbox_RedGain;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.HScrollBar hScrollBar_BGain;
        private System.Windows.Forms.HScrollBar hScrollBar_GGain;
        private System.Windows.Forms.HScrollBar hScrollBar_RGain;
        private System.Windows.Forms.GroupBox groupBox_SerCong;
        private Nova.Control.CrystalButton crystalButton_SetConfig;
        private System.Windows.Forms.Label label_Prompt;
        private System.Windows.Forms.CheckBox checkBox_SetConfig;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label label_chainRed;
        private System.Windows.Forms.Label label_SwapErrorPoint;
        private System.Windows.Forms.NumericUpDown numericUpDown_RDislodgeBadPointsGrade;
        private System.Windows.Forms.NumericUpDown numericUpDown_GDislodgeBadPointsGrade;
        private System.Windows.Forms.Label label_chainGreen;
        private System.Windows.Forms.NumericUpDown numericUpDown_BDislodgeBadPointsGrade;
        private System.Windows.Forms.Label label37;
        private System.Windows.Forms.Label label_chainBue;
        private System.Windows.Forms.CheckBox checkBox_Gain;
        private Nova.Control.CrystalButton crystalButton_DefalutValue;
        #endregion

        #region 属性&方法
        /// <summary>
        /// Round-trips the board property: the setter stores clones of it, and the getter writes
        /// the edited working copy back into the stored clone before returning it.
        /// </summary>
        public override SyveTra.GigabitSystem.Common.ScanBoardProperty ScanBdProp
        {
            get
            {
                // Copies field values into the chip property object already held by _scanBdProp
                // rather than swapping the reference, so the returned board carries the current
                // edits. This throws if the setter has not run yet, because _scanBdProp is still
                // null.
                _extendProperty.CopyTo(_scanBdProp.ChipPropey as ChipMBI5850RGBVExtendProperty);
                return _scanBdProp;
            }
            set
            {
                // Requires value.ChipPropey to be a ChipMBI5850RGBVExtendProperty: a different
                // type fails the direct cast, and null fails on Clone.
                _extendProperty = (ChipMBI5850RGBVExtendProperty)((ChipMBI5850RGBVExtendProperty)value.ChipPropey).Clone();
                // The board is cloned separately from the chip property, so the board's chip
                // property and _extendProperty start as two distinct objects until UpdateDataParam
                // joins them.
                _scanBdProp = (Common.ScanBoardProperty)value.Clone();
                // Read from the caller's object, not from the clones made above, so gain step info
                // is shared with the caller.
                _currentGainStepInfo = (value.ChipPropey as ChipMBI5850RGBVExtendProperty).CurrentGainStepInfo;
                Set5850ExtendFromScannerCapability(_scanBdProp, _extendProperty);
            }
        }
        /// <summary>
        /// Exposes the working copy itself; the setter ignores null or any other chip type and
        /// otherwise stores a clone, so later edits to the argument do not reach this page.
        /// </summary>
        public override ChipBaseExtendPropey ChipExtendProperty
        {
            get
            {
                return _extendProperty;
            }
            set
            {
                if (value != null && value is ChipMBI5850RGBVExtendProperty)
                {
                    _extendProperty = (ChipMBI5850RGBVExtendProperty)(value as ChipMBI5850RGBVExtendProperty).Clone();
                }
            }
        }
        public CurrentGainStepInfo CurrentGainStepInfo
        {
            get
            {
                return _currentGainStepInfo;
            }
            set
            {
                _currentGainStepInfo = value;
            }
        }

        /// <summary>
        /// Replaces each fallback caption or message with its entry in LanguageTable; a key that is
        /// not found leaves the current text in place.
        /// </summary>
        private void Translate()
        {
            string tempStr = "";
            // GetLanguageString reports through its return value whether the key exists, and
            // tempStr is used only on success.
            if (CustomTransform.GetLanguageString("AdvancedMode", this.LanguageTable, out tempStr))
            {
                _str_SeniorMode = tempStr;
            }
            if (CustomTransform.GetLanguageString("OrdinaryMode", this.LanguageTable, out tempStr))
            {
                _str_OrdinaryMode = tempStr;
            }
            if (CustomTransform.GetLanguageString("SendExtendDataFault", this.LanguageTable, out tempStr))
            {
                _str_SendFailed = tempStr;
            }
            if (CustomTransform.GetLanguageString("SendExtendDataSuccessd", this.LanguageTable, out tempStr))
            {
                _str_SendSuccesed = tempStr;
            }
            if (CustomTransform.GetLanguageString("InputDataFormat", this.LanguageTable, out tempStr))
            {
                _str_InputDataFormat = tempStr;
            }
        }
        #endregion

        /// <summary>
        /// ChipType is set before InitializeComponent, so the chip type is already assigned while
        /// the controls are being built.
        /// </summary>
        public UC_MBI5850Extend()
        {
            this.ChipType = ChipType.Chip_MBI5850;
            InitializeComponent();
        }
        /// <summary>
        /// 在进度条完成5850参数读取
        /// </summary>
        public override void SaveDataParam()
        {
            // The visible tab decides which page is read and stores the mode flag, so the next
            // UpdateDataParam reopens the same page.
            if (tabControl.SelectedIndex == 0)
            {
                GetOrdinaryUI(_extendProperty );
                _extendProperty.IsAdvancedMode = false;
            }
            else
            {
                GetSeniorUI(_extendProperty);
                _extendProperty.IsAdvancedMode = true;
            }

            // Runs after the page has been read, so the refresh-rate entries receive the values
            // just taken from the UI.
            UpdateAutoRefreshParam();
        }
        /// <summary>
        /// Copies the current chip settings into the board's auto refresh-rate list. It does
        /// nothing unless the board, its refresh-rate parameter, a non-empty list and the working
        /// copy all exist.
        /// </summary>
        private void UpdateAutoRefreshParam()
        {
            if (_scanBdProp != null && _scanBdProp.ChipAutoAdjustRefreshRateParam != null
               && _scanBdProp.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList != null
               && _scanBdProp.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count > 0
               && _extendProperty!=null  )
            {
                if (!this.IsConfigAutoAdjustRefreshRateParam) //Sender 的场频和当前场频相同时,更新生效场频范围内的刷新率参数
                {
                    if (_scanBdProp != null && _scanBdProp.ChipAutoAdjustRefreshRateParam != null)
                    {
                        // Maps the sender's field rate, converted to int, onto the refresh-rate
                        // group whose entry is marked as the current field.
                        AutoAdjustFreqType groupType = CustomTransform.SenderFreqTypeToChipAutoFreq((int)this.SenderProperty.FieldRate);
                        // The entry is given the working copy object itself as its refresh-rate
                        // parameter, and is marked as the configured current field.
                        _scanBdProp.ChipAutoAdjustRefreshRateParam.SetAutoAdjustRefreshRateParam(new SingleRefreshRateParam
                        { AutoAdjustFreqType = groupType, IsConfigCurrentField = true, RefreshRateParam = _extendProperty });
                    }
                }
                // Every entry, whatever its field rate, receives its own clone of the custom part,
                // so a later edit to one entry does not change the others. Each RefreshRateParam
                // must be a ChipMBI5850RGBVExtendProperty; otherwise the as-cast yields null and
                // the assignment throws.
                for (int i = 0; i < _scanBdProp.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList.Count; i++)
                {
                    (_scanBdProp.ChipAutoAdjustRefreshRateParam.ChipAutoRefreshRateParamList[i].RefreshRateParam 
                        as ChipMBI5850RGBVExtendProperty).ChipMBI5850CustomExtendProperty 
                        = (ChipMBI5850CustomExtendProperty)_extendProperty.ChipMBI5850CustomExtendProperty.Clone();    //为扫描卡5850的远程刷新率调节使用
               }
            }
        }
        public override void UpdateDataParam()
        {
            // The getter runs first and copies the working copy into the current chip property;
            // then the reference is replaced, so from here on the board clone and _extendProperty
            // share one object.
            ScanBdProp.ChipPropey = _extendProperty;
            // The tab index is set before the page is filled, so the page that the mode flag
            // selects is the one that gets populated.
            if (_extendProperty.IsAdvancedMode)
            {
                tabControl.SelectedIndex = 1;
                InitialSeniorUI(_extendProperty);
            }
            else
            {
                tabControl.SelectedIndex = 0;
                InitialOrdinaryUI(_extendProperty);
            }
        }
        private void Set5850ExtendFromScannerCapability(Common.ScanBoardProperty scanBdProp, ChipMBI5850RGBVExtendProperty extendProperty)
        {
        }
        #region 普通模式
        /// <summary>
        /// Loads the ordinary page from the nested extension property; with no property or no
        /// nested property it leaves the controls unchanged.
        /// </summary>
        private void InitialOrdinaryUI(ChipMBI5850RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.ChipMBI5850ExtendProperty == null)
            {
                return;
            }

            // NumericUpDown.Value throws ArgumentOutOfRangeException outside the control's
            // Minimum..Maximum, so stored values must fit the ranges configured for these
            // controls.
            numericUpDown_ShowsTheGhostGear_R.Value = extendProperty.ChipMBI5850ExtendProperty.ShowsTheGhostGear_R;
            numericUpDown_ShowsTheGhostGear_G.Value = extendProperty.ChipMBI5850ExtendProperty.ShowsTheGhostGear_G;
            numericUpDown_ShowsTheGhostGear_B.Value = extendProperty.ChipMBI5850ExtendProperty.ShowsTheGhostGear_B;

            numericUpDown_ShowsTheGeargradualGhost_R.Value = extendProperty.ChipMBI5850ExtendProperty.ShowsTheGeargradualGhost_R;
            numericUpDown_ShowsTheGeargradualGhost_G.Value = extendProperty.ChipMBI5850ExtendProperty.ShowsTheGeargradualGhost_G;
            numericUpDown_ShowsTheGeargradualGhost_B.Value = extendProperty.ChipMBI5850ExtendProperty.ShowsTheGeargradualGhost_B;

            numericUpDown_HiddenGhostGear_1_R.Value = extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_1_R;
            numericUpDown_HiddenGhostGear_1_G.Value = extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_1_G;
            numericUpDown_HiddenGhostGear_1_B.Value = extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_1_B;

            numericUpDown_HiddenGhostGear_2_R.Value = extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_2_R;
            numericUpDown_HiddenGhostGear_2_G.Value = extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_2_G;
            numericUpDown_HiddenGhostGear_2_B.Value = extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_2_B;

            numericUpDown_HiddenGhostGear_3_R.Value = extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_3_R;
            numericUpDown_HiddenGhostGear_3_G.Value = extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_3_G;
            numericUpDown_HiddenGhostGear_3_B.Value = extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_3_B;

            numericUpDown_LowAshCompensation_R.Value = extendProperty.ChipMBI5850ExtendProperty.LowAshCompensation_R;
            numericUpDown_LowAshCompensation_G.Value = extendProperty.ChipMBI5850ExtendProperty.LowAshCompensation_G;
            numericUpDown_LowAshCompensation_B.Value = extendProperty.ChipMBI5850ExtendProperty.LowAshCompensation_B;

            // HScrollBar.Value also throws for values outside Minimum..Maximum; the stored gains
            // must lie within the scroll bar ranges.
            hScrollBar_RGain.Value = extendProperty.ChipMBI5850ExtendProperty.Gain_R;
            hScrollBar_GGain.Value = extendProperty.ChipMBI5850ExtendProperty.Gain_G;
            hScrollBar_BGain.Value = extendProperty.ChipMBI5850ExtendProperty.Gain_B;

            // Setting Value from code does not raise the Scroll event, so the handlers are called
            // directly to run their scroll work for the loaded gains; they therefore have to
            // accept null sender and args.
            hScrollBar_RGain_Scroll(null, null);
            hScrollBar_GGain_Scroll(null, null);
            hScrollBar_BGain_Scroll(null, null);

            // The prompt label and the set-config button follow the checkbox state here, so they
            // match the loaded value without waiting for user input.
            checkBox_SetConfig.Checked = extendProperty.ChipMBI5850ExtendProperty.FailureLEDElimination;
            this.label_Prompt.Visible = checkBox_SetConfig.Checked;
            this.crystalButton_SetConfig.Enabled = checkBox_SetConfig.Checked;

            // The bad-point grades are applied through SetNumericUpDownControlValue instead of
            // direct Value assignment like the fields above.
            SetNumericUpDownControlValue(this.numericUpDown_RDislodgeBadPointsGrade, extendProperty.ChipMBI5850ExtendProperty.DislodgeBadPointsGrade_R);
            SetNumericUpDownControlValue(this.numericUpDown_GDislodgeBadPointsGrade, extendProperty.ChipMBI5850ExtendProperty.DislodgeBadPointsGrade_G );
            SetNumericUpDownControlValue(this.numericUpDown_BDislodgeBadPointsGrade, extendProperty.ChipMBI5850ExtendProperty.DislodgeBadPointsGrade_B );

        }
        /// <summary>
        /// Mirror of InitialOrdinaryUI that writes each control back into the same field it was
        /// loaded from; with no property or no nested property it writes nothing.
        /// </summary>
        private void GetOrdinaryUI(ChipMBI5850RGBVExtendProperty extendProperty)
        {
            if (extendProperty == null || extendProperty.ChipMBI5850ExtendProperty == null)
            {
                return;
            }

            // Converting decimal to ushort drops the fraction (12.6 becomes 12) and throws
            // OverflowException for values outside 0..65535, whatever the checked context.
            extendProperty.ChipMBI5850ExtendProperty.ShowsTheGhostGear_R = (ushort)numericUpDown_ShowsTheGhostGear_R.Value;
            extendProperty.ChipMBI5850ExtendProperty.ShowsTheGhostGear_G = (ushort)numericUpDown_ShowsTheGhostGear_G.Value;
            extendProperty.ChipMBI5850ExtendProperty.ShowsTheGhostGear_B = (ushort)numericUpDown_ShowsTheGhostGear_B.Value;

            extendProperty.ChipMBI5850ExtendProperty.ShowsTheGeargradualGhost_R = (ushort)numericUpDown_ShowsTheGeargradualGhost_R.Value;
            extendProperty.ChipMBI5850ExtendProperty.ShowsTheGeargradualGhost_G = (ushort)numericUpDown_ShowsTheGeargradualGhost_G.Value;
            extendProperty.ChipMBI5850ExtendProperty.ShowsTheGeargradualGhost_B = (ushort)numericUpDown_ShowsTheGeargradualGhost_B.Value;

            extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_1_R = (ushort)numericUpDown_HiddenGhostGear_1_R.Value;
            extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_1_G = (ushort)numericUpDown_HiddenGhostGear_1_G.Value;
            extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_1_B = (ushort)numericUpDown_HiddenGhostGear_1_B.Value;

            extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_2_R = (ushort)numericUpDown_HiddenGhostGear_2_R.Value;
            extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_2_G = (ushort)numericUpDown_HiddenGhostGear_2_G.Value;
            extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_2_B = (ushort)numericUpDown_HiddenGhostGear_2_B.Value;

            extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_3_R = (ushort)numericUpDown_HiddenGhostGear_3_R.Value;
            extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_3_G = (ushort)numericUpDown_HiddenGhostGear_3_G.Value;
            extendProperty.ChipMBI5850ExtendProperty.HiddenGhostGear_3_B = (ushort)numericUpDown_HiddenGhostGear_3_B.Value;

            extendProperty.ChipMBI5850ExtendProperty.LowAshCompensation_R = (ushort)numericUpDown_LowAshCompensation_R.Value;
            extendProperty.ChipMBI5850ExtendProperty.LowAshCompensation_G = (ushort)numericUpDown_LowAshCompensation_G.Value;
            extendProperty.ChipMBI5850ExtendProperty.LowAshCompensation_B = (ushort)numericUpDown_LowAshCompensation_B.Value;

            // The scroll bar's int is cast in the default unchecked context, so only the low 16
            // bits survive; 70000 would be stored as 70000 - 65536 = 4464. Scroll bar ranges must
            // stay within 0..65535 for an exact round trip.
            extendProperty.ChipMBI5850ExtendProperty.Gain_R = (ushort)hScrollBar_RGain.Value;
            extendProperty.ChipMBI5850ExtendProperty.Gain_G = (ushort)hScrollBar_GGain.Value;
            extendProperty.ChipMBI5850ExtendProperty.Gain_B = (ushort)hScrollBar_BGain.Value;

            extendProperty.ChipMBI5850ExtendProperty.FailureLEDElimination = checkBox_SetConfig.Checked;

            // Decimal to byte keeps only 0..255; for example 300 throws OverflowException instead
            // of wrapping.
            extendProperty.ChipMBI5850ExtendProperty.DislodgeBadPointsGrade_R = (byte)numericUpDown_RDislodgeBadPointsGrade.Value;
            extendProperty.ChipMBI5850ExtendProperty.DislodgeBadPointsGrade_G = (byte)numericUpDown_GDislodgeBadPointsGrade.Value;
            extendProperty.ChipMBI5850ExtendProperty.DislodgeBadPointsGrade_B = (byte)numericUpDown_BDislodgeBadPointsGrade.Value;


        }
        #endregion  
    }
}
